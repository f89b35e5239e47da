/*
 * Reads, deletes and closes installment plans through Entity Framework Core on top of
 * ZalnoRenRepository, resolving every dependency from HostManager. Both detail lists run a SQL
 * script from ISqlScriptsService through ExecuteSql, and the Telerik overload then pages and sorts
 * the returned rows in memory. GetByCustomerIdAsync, CloseIfFullyPaidAsync, GetActiveBySourceAsync
 * and the auto-saving DeleteAsync each open their own new InstallmentsDbContext rather than the
 * one given to the base class. Exceptions in those methods are caught and returned as
 * ServiceResponse failures instead of being rethrown.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.EntityFrameworkCore;

using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Installment.Domain.ReportModels;

using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.Repositories
{
    public class EfInstallmentPlanRepository : ZalnoRenRepository<InstallmentPlanEntity, Guid>, IInstallmentPlanRepository
    {
        /// <summary>
        /// Plan status is stored as plain text and compared exactly: CloseIfFullyPaidAsync writes
        /// the Closed value and GetActiveBySourceAsync filters on the Active value.
        /// </summary>
        private const string InstallmentPlanStatus_Active = "Active";
        private const string InstallmentPlanStatus_Closed = "Closed";

        /// <summary>
        /// Resolved from HostManager on every access, not cached in a field.
        /// </summary>
        private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

        public EfInstallmentPlanRepository()
        {
            // The context passed to the base class through SetDbContext is separate from the
            // contexts that the query methods below create for themselves.
            SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext());
        }

        public async Task<ServiceResponse<Telerik.DataSource.DataSourceResult>> GetDetailListAsync(Telerik.DataSource.DataSourceRequest dataSourceRequest)
        {
            // The request's filters are passed into the SQL query, so the rows are filtered in the
            // database.
            var response = await ExecuteSql<ListOfInstallmentPlan>(SqlScripts.InstallmentPlanListQuery, dataSourceRequest.Filters);

            // Clearing the filters stops ToDataSourceResultAsync from applying them again to rows
            // that are already filtered, leaving it only paging and sorting. This changes the
            // caller's request object, and the filters are cleared even when the query has failed.
            dataSourceRequest.Filters.Clear();

            if (!response.IsSuccess)
                return ServiceResponseBuilder.FromResult(response, (Telerik.DataSource.DataSourceResult)null);

            // Using the response as a non-generic ServiceResponse lets FromResult copy its outcome
            // onto a result that carries a different data type.
            ServiceResponse serviceResponse = response;

            var result = await response.Data.ToDataSourceResultAsync(dataSourceRequest);

            return ServiceResponseBuilder.FromResult(serviceResponse, result);
        }

        /// <summary>
        /// Runs the same script with no filters and returns every row as a list.
        /// </summary>
        public async Task<ServiceResponse<System.Collections.Generic.List<ListOfInstallmentPlan>>> GetDetailListAsync()
             => await ExecuteSql<ListOfInstallmentPlan>(SqlScripts.InstallmentPlanListQuery);

        /// <summary>
        /// Returns every installment plan for a customer.
        /// </summary>
        public async Task<ServiceResponse<System.Collections.Generic.List<InstallmentPlanEntity>>> GetByCustomerIdAsync(Guid customerId)
        {
            try
            {
                // A fresh context per call, so these entities are not tracked by the repository's
                // base context.
                var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();
                var items = await dbContext.Set<InstallmentPlanEntity>()
                                           .Where(p => p.CustomerId == customerId)
                                           .ToListAsync();
                return ServiceResponseBuilder.Success(items);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<System.Collections.Generic.List<InstallmentPlanEntity>>(ex);
            }
        }

        /// <summary>
        /// The cascading delete below runs only when autoSave is true; with autoSave false the call
        /// goes to the base implementation unchanged.
        /// </summary>
        public override async Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
        {
            if (!autoSave)
                return await base.DeleteAsync(id, autoSave);

            // The plan, its installments, their case transactions and the parameters rows
            // are removed together in one transaction.
            try
            {
                // Despite its name, this variable holds a new DbContext; tx is the database
                // transaction opened on it and disposed when the using scope ends.
                var transaction = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();
                await using var tx = await transaction.Database.BeginTransactionAsync();
                try
                {
                    var plan = await transaction.Set<InstallmentPlanEntity>().FirstOrDefaultAsync(x => x.Id == id);

                    // Returning here ends the using scope without a commit, so nothing is written.
                    if (plan == null)
                        return ServiceResponseBuilder.Failure<bool>($"Record not found by Id {id} for {nameof(InstallmentPlanEntity)}");

                    var installments = await transaction.Set<InstallmentEntity>()
                                                        .Where(x => x.InstallmentPlanId == id)
                                                        .ToListAsync();
                    var installmentIds = installments.Select(x => x.Id).ToList();

                    // With no installments the case transaction query is skipped, because there
                    // are no ids to match.
                    if (installmentIds.Count > 0)
                    {
                        var caseTransactions = await transaction.Set<InstallmentCaseTransactionEntity>()
                                                                .Where(x => installmentIds.Contains(x.InstallmentId))
                                                                .ToListAsync();
                        transaction.Set<InstallmentCaseTransactionEntity>().RemoveRange(caseTransactions);
                    }

                    var parameters = await transaction.Set<InstallmentPromissoryNoteParametersEntity>()
                                                      .Where(x => x.InstallmentPlanId == id)
                                                      .ToListAsync();
                    transaction.Set<InstallmentPromissoryNoteParametersEntity>().RemoveRange(parameters);

                    transaction.Set<InstallmentEntity>().RemoveRange(installments);
                    transaction.Set<InstallmentPlanEntity>().Remove(plan);

                    // The removals above are only marked as deleted until this single save, which
                    // runs inside tx.
                    await transaction.SaveChangesAsync();
                    await tx.CommitAsync();

                    // Listeners are notified only after the commit, so they never see a deletion
                    // that could still be rolled back.
                    await DataActionManager.OnDataChanged(this, new DataActionEventArgs(plan, DataActionType.Deleted, plan.Id));
                    return ServiceResponseBuilder.Success(true);
                }
                catch
                {
                    // Rolling back and rethrowing lets the outer catch turn the error into a
                    // failure response.
                    await tx.RollbackAsync();
                    throw;
                }
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<bool>(ex);
            }
        }

        /// <summary>
        /// Marks a plan Closed once every installment is paid. An installment with Amount 100
        /// counts as settled at PaidAmount 100 (difference 0) or 120 (difference -20), but not at
        /// 90 (difference 10).
        /// </summary>
        public async Task<ServiceResponse<bool>> CloseIfFullyPaidAsync(Guid planId)
        {
            try
            {
                var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();
                var installments = await dbContext.Set<InstallmentEntity>()
                                                  .Where(x => x.InstallmentPlanId == planId)
                                                  .ToListAsync();

                // No installments → nothing to settle. Treat as success without flipping the flag.
                if (installments.Count == 0)
                    return ServiceResponseBuilder.Success(true);

                // Any installment that hasn't been fully covered (Amount - PaidAmount > 0) keeps
                // the plan open.
                bool allSettled = installments.All(i => (i.Amount - i.PaidAmount) <= 0m);

                // An unsettled plan still returns success with true, so the result does not show
                // whether the plan was closed.
                if (!allSettled)
                    return ServiceResponseBuilder.Success(true);

                // The plan is loaded only after the settlement check. A missing plan with settled
                // installments gives a failure, while a missing plan with no installments has
                // already returned success.
                var plan = await dbContext.Set<InstallmentPlanEntity>().FirstOrDefaultAsync(x => x.Id == planId);

                if (plan == null)
                    return ServiceResponseBuilder.Failure<bool>($"Record not found by Id {planId} for {nameof(InstallmentPlanEntity)}");

                // An already closed plan is left as it is, with no write.
                if (plan.InstallmentPlanStatus == InstallmentPlanStatus_Closed)
                    return ServiceResponseBuilder.Success(true);

                plan.InstallmentPlanStatus = InstallmentPlanStatus_Closed;

                // Update marks the whole entity as modified, so the save writes all of its
                // columns, not only the status.
                dbContext.Set<InstallmentPlanEntity>().Update(plan);
                await dbContext.SaveChangesAsync();

                return ServiceResponseBuilder.Success(true);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<bool>(ex);
            }
        }

        /// <summary>
        /// Returns the Active plan tied to a source, or null when no active plan exists.
        /// </summary>
        public async Task<ServiceResponse<InstallmentPlanEntity>> GetActiveBySourceAsync(string sourceType, Guid sourceId)
        {
            try
            {
                var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();
                // If several Active plans match, FirstOrDefaultAsync returns one of them in no
                // defined order. When none match, the plan is null and is still returned as a
                // success.
                var plan = await dbContext.Set<InstallmentPlanEntity>()
                                          .FirstOrDefaultAsync(p => p.SourceType == sourceType
                                                                && p.SourceId == sourceId
                                                                && p.InstallmentPlanStatus == InstallmentPlanStatus_Active);

                return ServiceResponseBuilder.Success(plan);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<InstallmentPlanEntity>(ex);
            }
        }
    }
}
