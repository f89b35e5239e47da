/*
 * Stores and reads installments through Entity Framework Core, and keeps each installment's
 * PaidAmount and InstallmentStatus in step with the payment links (InstallmentCaseTransaction
 * rows) that tie it to a case transaction. Recording a collection adds to PaidAmount and writes
 * link rows. Rolling back or deleting a collection subtracts the linked amounts, removes the links
 * and works out the status again. After paid amounts change, the affected plans are reopened or
 * passed to IInstallmentPlanRepository.CloseIfFullyPaidAsync. Most methods create their own
 * DbContext for each call. The inherited add, update and delete methods are not given that
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.Repositories;

/// <summary>
/// Catches exceptions inside each method and returns them as failed ServiceResponse values, so
/// callers check the response instead of catching.
/// </summary>
public class EfInstallmentRepository
    : ZalnoRenRepository<InstallmentEntity, Guid>, IInstallmentRepository
{
    /// <summary>
    /// Resolved from HostManager on every access, not cached.
    /// </summary>
    private ISqlScriptsService SqlScripts =>
        HostManager.GetRequiredService<ISqlScriptsService>();

    /// <summary>
    /// This context goes to the base class for the inherited CRUD methods; the custom methods below
    /// do not use it.
    /// </summary>
    public EfInstallmentRepository()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext());
    }

    public override async Task<ServiceResponse<InstallmentEntity>> UpdateAsync(
        Guid id,
        InstallmentEntity entity,
        bool autoSave = true)
    {
        // Turns an empty plan id into null before saving. A null entity skips this, because null
        // compared with Guid.Empty is false, and it reaches the base call unchanged.
        if (entity?.InstallmentPlanId == Guid.Empty)
        {
            entity.InstallmentPlanId = null;
        }

        // این repository فقط اطلاعات مربوط به entity پایه Installment را ذخیره می‌کند.
        // ثبت جدول‌های واسط، مثل InstallmentCaseTransaction، پشت متدهای مستقل repository انجام می‌شود.
        return await base.UpdateAsync(id, entity, autoSave);
    }

    public override async Task<ServiceResponse<InstallmentEntity>> AddAsync(
        InstallmentEntity entity,
        bool autoSave = true)
    {
        // Same empty-to-null plan id rule as UpdateAsync, applied before insert.
        if (entity?.InstallmentPlanId == Guid.Empty)
        {
            entity.InstallmentPlanId = null;
        }

        // این repository فقط اطلاعات مربوط به entity پایه Installment را ذخیره می‌کند.
        // ثبت جدول‌های واسط، مثل InstallmentCaseTransaction، پشت متدهای مستقل repository انجام می‌شود.
        return await base.AddAsync(entity, autoSave);
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(
        DataSourceRequest dataSourceRequest)
    {
        // Passes the UI filters into the SQL script call, so the filtering happens in the
        // database.
        var executed = await ExecuteSql<ListOfInstallment>(
            SqlScripts.InstallmentListQuery,
            dataSourceRequest.Filters);

        // فیلترهای UI از قبل داخل query ساخته شده‌اند، بنابراین ToDataSourceResult بعدی فقط paging/sort سمت SQL را تکمیل می‌کند.
        dataSourceRequest.Filters.Clear();

        if (!executed.IsSuccess)
        {
            return ServiceResponseBuilder.FromResult<DataSourceResult>(executed, null);
        }

        var executedResult = executed;
        // Sorting, paging and grouping from the request are applied to the rows the SQL returned.
        var result = await executed.Data.ToDataSourceResultAsync(dataSourceRequest);

        return ServiceResponseBuilder.FromResult(
            executedResult,
            result);
    }

    public async Task<ServiceResponse<int>> MarkOverdueInstallmentsAsync(DateTime referenceDate)
    {
        try
        {
            var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>()
                .CreateDbContext();

            // Drops the time of day, so an installment is marked only if it was due on an earlier
            // day. One due on the same day as referenceDate stays Pending_NotDue.
            var referenceDateOnly = referenceDate.Date;

            var affectedInstallments = await dbContext
                .Set<InstallmentEntity>()
                .Where(i =>
                    i.InstallmentStatus == "Pending_NotDue" &&
                    i.DueDate < referenceDateOnly)
                .ToListAsync();

            foreach (var installment in affectedInstallments)
            {
                installment.InstallmentStatus = "Pending_PastDue";
            }

            await dbContext.SaveChangesAsync();

            // The count is the number of rows loaded and changed, which is 0 when none match.
            return ServiceResponseBuilder.Success(affectedInstallments.Count);
        }
        catch (Exception error)
        {
            return ServiceResponseBuilder.FromException<int>(error);
        }
    }

    public async Task<ServiceResponse<List<InstallmentCaseTransactionEntity>>> GetCollectionsByCaseTransactionIdAsync(Guid caseTransactionId)
    {
        try
        {
            // An empty id returns an empty list without querying.
            if (caseTransactionId == Guid.Empty)
            {
                return ServiceResponseBuilder.Success(new List<InstallmentCaseTransactionEntity>());
            }

            var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();
            // Each link row comes with its Installment loaded, ordered by the link's Id so the
            // order repeats between calls.
            var list = await dbContext.Set<InstallmentCaseTransactionEntity>()
                .Include(i => i.Installment)
                .Where(x => x.CaseTransactionId == caseTransactionId)
                .OrderBy(x => x.Id)
                .ToListAsync();

            return ServiceResponseBuilder.Success(list);
        }
        catch (Exception error)
        {
            return ServiceResponseBuilder.FromException<List<InstallmentCaseTransactionEntity>>(error);
        }
    }

    public async Task<ServiceResponse<bool>> RollbackPaymentByCaseTransactionIdAsync(Guid caseTransactionId)
    {
        try
        {
            // An empty id reports false; a valid id with no links reports true.
            if (caseTransactionId == Guid.Empty)
            {
                return ServiceResponseBuilder.Success(false);
            }

            var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();
            // Disposing this transaction without a commit, as happens on the early return or an
            // exception, leaves the database unchanged.
            await using var transaction = await dbContext.Database.BeginTransactionAsync();

            var paymentLinks = await dbContext.Set<InstallmentCaseTransactionEntity>()
                .Where(link => link.CaseTransactionId == caseTransactionId)
                .ToListAsync();

            if (paymentLinks.Count == 0)
            {
                return ServiceResponseBuilder.Success(true);
            }

            var installmentIds = paymentLinks.Select(link => link.InstallmentId).Distinct().ToList();
            var installments = await dbContext.Set<InstallmentEntity>()
                .Where(installment => installmentIds.Contains(installment.Id))
                .ToListAsync();

            foreach (var link in paymentLinks)
            {
                // A link whose installment no longer exists adds nothing to any total but is still
                // removed below.
                var installment = installments.FirstOrDefault(item => item.Id == link.InstallmentId);
                if (installment != null)
                {
                    // Clamped at zero so the paid amount never goes negative. For example, Amount
                    // 100 and PaidAmount 120 minus a link of 30 gives 90, which is
                    // Pending_PartiallyPaid; with PaidAmount 150 the result is 120, which stays
                    // Paid.
                    installment.PaidAmount = Math.Max(0, installment.PaidAmount - link.Amount);
                    installment.InstallmentStatus = installment.PaidAmount >= installment.Amount
                        ? "Paid"
                        : installment.PaidAmount > 0
                            ? "Pending_PartiallyPaid"
                            : installment.DueDate.Date < DateTime.Today
                                ? "Pending_PastDue"
                                : "Pending_NotDue";
                }
            }

            // The links are removed in the same SaveChanges as the amount changes, so both are
            // committed or neither is.
            dbContext.Set<InstallmentCaseTransactionEntity>().RemoveRange(paymentLinks);

            var planIds = installments
                .Where(installment => installment.InstallmentPlanId.HasValue && installment.InstallmentPlanId.Value != Guid.Empty)
                .Select(installment => installment.InstallmentPlanId!.Value)
                .Distinct()
                .ToList();

            // بروزرسانی اقساط مقسط
            var plansToReopen = await dbContext.Set<InstallmentPlanEntity>()
                .Where(plan => planIds.Contains(plan.Id))
                .ToListAsync();

            // Every Closed plan that owns an affected installment goes back to Active, whatever
            // its installments now total.
            foreach (var plan in plansToReopen.Where(plan => plan.InstallmentPlanStatus == "Closed"))
            {
                plan.InstallmentPlanStatus = "Active";
            }

            await dbContext.SaveChangesAsync();
            await transaction.CommitAsync();

            return ServiceResponseBuilder.Success(true);
        }
        catch (Exception error)
        {
            return ServiceResponseBuilder.FromException<bool>(error);
        }
    }

    public async Task<ServiceResponse<List<InstallmentEntity>>> GetInstallmentsByCaseTransactionIdAsync(Guid caseTransactionId)
    {
        try
        {
            // An empty id returns an empty list without querying.
            if (caseTransactionId == Guid.Empty)
            {
                return ServiceResponseBuilder.Success(new List<InstallmentEntity>());
            }

            var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();
            // Projects each link to its installment without Distinct, so an installment linked by
            // two rows of this case transaction appears twice.
            var list = await dbContext.Set<InstallmentCaseTransactionEntity>()
                .Include(i => i.Installment)
                .Where(x => x.CaseTransactionId == caseTransactionId)
                .OrderBy(x => x.Id)
                .Select(x => x.Installment)
                .ToListAsync();

            return ServiceResponseBuilder.Success(list);
        }
        catch (Exception error)
        {
            return ServiceResponseBuilder.FromException<List<InstallmentEntity>>(error);
        }
    }

    public async Task<ServiceResponse<List<InstallmentEntity>>> GetUnpaidByCustomerIdAsync(Guid customerId)
    {
        try
        {
            var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();
            // Includes every status except Paid and Canceled, so partially paid and past-due
            // installments are returned. Ties on DueDate are ordered by Id.
            var list = await dbContext.Set<InstallmentEntity>()
                .Where(i =>
                    i.CustomerId == customerId &&
                    i.InstallmentStatus != "Paid" &&
                    i.InstallmentStatus != "Canceled")
                .OrderBy(i => i.DueDate)
                .ThenBy(i => i.Id)
                .ToListAsync();

            return ServiceResponseBuilder.Success(list);
        }
        catch (Exception error)
        {
            return ServiceResponseBuilder.FromException<List<InstallmentEntity>>(error);
        }
    }

    public async Task<ServiceResponse<List<InstallmentEntity>>> GetByCustomerIdAsync(Guid customerId)
    {
        try
        {
            var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();
            // Loads each installment's payment links with it.
            var list = await dbContext.Set<InstallmentEntity>()
                .Include(i => i.InstallmentCaseTransactions)
                .Where(i => i.CustomerId == customerId)
                .OrderBy(i => i.DueDate)
                .ThenBy(i => i.Id)
                .ToListAsync();

            // Keeps the first row for each Id. Enumerable.GroupBy yields groups in the order of
            // first appearance, so the DueDate/Id order is kept.
            var uniqueList = list
                .GroupBy(x => x.Id)
                .Select(g => g.First())
                .ToList();

            return ServiceResponseBuilder.Success(uniqueList);
        }
        catch (Exception error)
        {
            return ServiceResponseBuilder.FromException<List<InstallmentEntity>>(error);
        }
    }

    public async Task<ServiceResponse<bool>> RecordCollectionByCaseTransactionAsync(
        Guid caseTransactionId,
        IEnumerable<(Guid InstallmentId, decimal Amount)> collections)
    {
        try
        {
            if (caseTransactionId == Guid.Empty)
            {
                // An empty case transaction id reports false, while a list with nothing valid in
                // it reports true without touching the database.
                return ServiceResponseBuilder.Success(false);
            }

            // A null list counts as empty. Entries with an empty installment id or an amount of
            // zero or less are dropped without error.
            var validCollections = (collections ?? Array.Empty<(Guid InstallmentId, decimal Amount)>())
                .Where(x => x.InstallmentId != Guid.Empty && x.Amount > decimal.Zero)
                .ToList();

            if (validCollections.Count == 0)
            {
                return ServiceResponseBuilder.Success(true);
            }

            var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();

            // The link rows and paid amounts are saved and committed together.
            using var tx = await dbContext.Database.BeginTransactionAsync();

            try
            {
                var ids = validCollections.Select(x => x.InstallmentId).Distinct().ToList();
                var installments = await dbContext.Set<InstallmentEntity>()
                    .Where(i => ids.Contains(i.Id))
                    .ToListAsync();

                foreach (var entry in validCollections)
                {
                    var (installmentId, amount) = entry;

                    var installment = installments.FirstOrDefault(i => i.Id == installmentId);
                    if (installment is null)
                    {
                        // An unknown installment ends the whole batch with Success(false) before
                        // SaveChanges. Changes already made to the tracked entities are not
                        // written, and the transaction is disposed uncommitted.
                        return ServiceResponseBuilder.Success(false);
                    }

                    // Duplicate entries for one installment each add their amount and each create
                    // their own link. Overpayment is not capped: Amount 100, PaidAmount 40 and a
                    // collection of 70 give 110, which is Paid, and the link stores 70.
                    installment.PaidAmount += amount;

                    if (installment.PaidAmount >= installment.Amount)
                    {
                        installment.InstallmentStatus = "Paid";
                    }
                    else if (installment.PaidAmount > decimal.Zero)
                    {
                        installment.InstallmentStatus = "Pending_PartiallyPaid";
                    }

                    await dbContext.Set<InstallmentCaseTransactionEntity>().AddAsync(new InstallmentCaseTransactionEntity
                    {
                        InstallmentId = installmentId,
                        CustomerId = installment.CustomerId ?? Guid.Empty,
                        CaseTransactionId = caseTransactionId,
                        Amount = amount
                    });
                }

                await dbContext.SaveChangesAsync();

                await tx.CommitAsync();

                // Plan closing runs after the commit, outside the transaction. The result of
                // CloseIfFullyPaidAsync is not checked.
                var planIds = installments
                    .Where(x => x.InstallmentPlanId.HasValue && x.InstallmentPlanId.Value != Guid.Empty)
                    .Select(x => x.InstallmentPlanId!.Value)
                    .Distinct()
                    .ToList();

                if (planIds.Count > 0)
                {
                    var planService = HostManager.GetRequiredService<IInstallmentPlanRepository>();
                    foreach (var planId in planIds)
                    {
                        await planService.CloseIfFullyPaidAsync(planId);
                    }
                }

                return ServiceResponseBuilder.Success(true);
            }
            catch
            {
                await tx.RollbackAsync();
                throw;
            }
        }
        catch (Exception error)
        {
            return ServiceResponseBuilder.FromException<bool>(error);
        }
    }

    public async Task<ServiceResponse<bool>> DeleteCollectionsByCaseTransactionAsync(Guid caseTransactionId, Guid customerId)
    {
        try
        {
            // Both ids must be non-empty; only links that match both the case transaction and the
            // customer are deleted.
            if (caseTransactionId == Guid.Empty || customerId == Guid.Empty)
            {
                return ServiceResponseBuilder.Success(false);
            }

            var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();

            using var tx = await dbContext.Database.BeginTransactionAsync();

            try
            {
                var rows = await dbContext.Set<InstallmentCaseTransactionEntity>()
                    .Where(x => x.CaseTransactionId == caseTransactionId && x.CustomerId == customerId)
                    .ToListAsync();
                
                if (rows.Count == 0)
                {
                    return ServiceResponseBuilder.Success(true);
                }

                foreach (var row in rows)
                {
                    // Loads each installment one by one; two rows for the same installment resolve
                    // to the same tracked entity, so both subtractions add up.
                    var installment = await dbContext.Set<InstallmentEntity>().FirstOrDefaultAsync(i => i.Id == row.InstallmentId);
                    if (installment != null)
                    {
                        installment.PaidAmount = Math.Max(0, installment.PaidAmount - row.Amount);
                        // Checks zero first. For example, Amount 100 and PaidAmount 100 minus a
                        // row of 100 gives 0, so the status depends on whether DueDate is before
                        // today.
                        if (installment.PaidAmount <= 0)
                        {
                            installment.InstallmentStatus = installment.DueDate.Date < DateTime.Today
                                ? "Pending_PastDue"
                                : "Pending_NotDue";
                        } else if (installment.PaidAmount < installment.Amount)
                        {
                            installment.InstallmentStatus = "Pending_PartiallyPaid";
                        } else
                        {
                            installment.InstallmentStatus = "Paid";
                        }
                    }
                }

                // Unlike RollbackPaymentByCaseTransactionIdAsync, this method does not reopen
                // Closed plans. Plans only go through CloseIfFullyPaidAsync after the commit.
                dbContext.Set<InstallmentCaseTransactionEntity>().RemoveRange(rows);

                await dbContext.SaveChangesAsync();

                await tx.CommitAsync();

                // Plan ids are read again from the database after the commit, using the
                // installment ids of the removed rows.
                var planIds = await dbContext.Set<InstallmentEntity>()
                    .Where(i => i.InstallmentPlanId != null && rows.Select(r => r.InstallmentId).Contains(i.Id))
                    .Select(i => i.InstallmentPlanId!.Value)
                    .Distinct()
                    .ToListAsync();

                if (planIds.Count > 0)
                {
                    var planService = HostManager.GetRequiredService<IInstallmentPlanRepository>();
                    foreach (var planId in planIds)
                    {
                        await planService.CloseIfFullyPaidAsync(planId);
                    }
                }

                return ServiceResponseBuilder.Success(true);
            }
            catch
            {
                await tx.RollbackAsync();
                throw;
            }
        }
        catch (Exception error)
        {
            return ServiceResponseBuilder.FromException<bool>(error);
        }
    }

    public async Task<ServiceResponse<List<InstallmentEntity>>> GetByPlanIdAsync(Guid planId)
    {
        try
        {
            var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();
            // Installments of the plan come back in OrderNumber order.
            var list = await dbContext.Set<InstallmentEntity>()
                .Where(i => i.InstallmentPlanId == planId)
                .OrderBy(i => i.OrderNumber)
                .ToListAsync();

            return ServiceResponseBuilder.Success(list);
        }
        catch (Exception error)
        {
            return ServiceResponseBuilder.FromException<List<InstallmentEntity>>(error);
        }
    }

    public async Task<ServiceResponse<bool>> UpsertByPlanIdAsync(
        Guid planId,
        IEnumerable<InstallmentEntity> installments)
    {
        try
        {
            if (planId == Guid.Empty)
            {
                // An empty plan id reports false and changes nothing.
                return ServiceResponseBuilder.Success(false);
            }

            // A null or empty list means every unlocked installment of the plan is deleted below.
            var incoming = (installments ?? Array.Empty<InstallmentEntity>()).ToList();
            foreach (var item in incoming)
            {
                // Every incoming item is forced onto this plan, and an empty customer id is stored
                // as null.
                item.InstallmentPlanId = planId;
                if (item.CustomerId == Guid.Empty)
                {
                    item.CustomerId = null;
                }
            }

            var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();

            var existing = await dbContext.Set<InstallmentEntity>()
                .Where(x => x.InstallmentPlanId == planId)
                .ToListAsync();

            // An installment with any payment or a paid/partially paid status is locked: it is
            // never deleted or updated here, even when it is missing from the incoming list.
            var lockedExistingIds = existing
                .Where(x => x.PaidAmount > 0 ||
                            string.Equals(x.InstallmentStatus, "Paid", StringComparison.Ordinal) ||
                            string.Equals(x.InstallmentStatus, "Pending_PartiallyPaid", StringComparison.Ordinal))
                .Select(x => x.Id)
                .ToHashSet();

            var existingIds = existing.Select(x => x.Id).ToList();
            var incomingIds = incoming.Where(x => x.Id != Guid.Empty).Select(x => x.Id).ToList();

            // For example, with existing A (paid 50), B and C and incoming B plus a new D, C is
            // deleted, A is kept, B is updated and D is added.
            var toDeleteIds = existingIds.Except(incomingIds).Except(lockedExistingIds).ToList();
            if (toDeleteIds.Count > 0)
            {
                // Delete, update and add run in that order. A failed step returns false, and this
                // method does nothing to undo the steps before it.
                var deleted = await DeleteManyAsync(toDeleteIds);
                if (!deleted.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult<bool>(deleted, false);
                }
            }

            // Incoming items whose Id is locked are skipped, so their changes are discarded. An Id
            // that is not among this plan's rows is still sent to UpdateManyAsync.
            var toUpdate = incoming
                .Where(x => x.Id != Guid.Empty && !lockedExistingIds.Contains(x.Id))
                .ToList();
            if (toUpdate.Count > 0)
            {
                var updated = await UpdateManyAsync(toUpdate);
                if (!updated.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult<bool>(updated, false);
                }
            }

            // Only items without an Id are inserted.
            var toAdd = incoming.Where(x => x.Id == Guid.Empty).ToList();
            if (toAdd.Count > 0)
            {
                var created = await AddManyAsync(toAdd);
                if (!created.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult<bool>(created, false);
                }
            }

            return ServiceResponseBuilder.Success(true);
        }
        catch (Exception error)
        {
            return ServiceResponseBuilder.FromException<bool>(error);
        }
    }

    public async Task<ServiceResponse<bool>> HasAnyPaymentAsync(Guid planId)
    {
        try
        {
            var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();

            // True when any installment of the plan has PaidAmount above zero; a plan with no
            // installments gives false.
            var hasPayment = await dbContext.Set<InstallmentEntity>()
                .Where(i => i.InstallmentPlanId == planId)
                .AnyAsync(i => i.PaidAmount > 0);

            return ServiceResponseBuilder.Success(hasPayment);
        }
        catch (Exception error)
        {
            return ServiceResponseBuilder.FromException<bool>(error);
        }
    }

    public async Task<ServiceResponse<InstallmentEntity>> RecordPaymentAsync(Guid installmentId, decimal amount)
    {
        try
        {
            var dbContext = HostManager.GetRequiredService<IGenericDbContextFactory<InstallmentsDbContext>>().CreateDbContext();

            var installment = await dbContext.Set<InstallmentEntity>()
                .FirstOrDefaultAsync(i => i.Id == installmentId);

            if (installment is null)
            {
                // A missing installment returns a response built with false and no data instead of
                // throwing.
                return ServiceResponseBuilder.FromResult<InstallmentEntity>(null, false, null);
            }

            // The amount is not validated. If PaidAmount ends at zero or below, neither branch
            // runs and the status stays as it was.
            installment.PaidAmount += amount;

            if (installment.PaidAmount >= installment.Amount)
            {
                installment.InstallmentStatus = "Paid";
            }
            else if (installment.PaidAmount > decimal.Zero)
            {
                installment.InstallmentStatus = "Pending_PartiallyPaid";
            }

            // Unlike RecordCollectionByCaseTransactionAsync, no link row is written and no
            // transaction is opened.
            await dbContext.SaveChangesAsync();

            var planId = installment.InstallmentPlanId;
            if (planId.HasValue && planId.Value != Guid.Empty)
            {
                // The plan check runs after the save and its result is not checked.
                await HostManager.GetRequiredService<IInstallmentPlanRepository>().CloseIfFullyPaidAsync(planId.Value);
            }

            return ServiceResponseBuilder.Success(installment);
        }
        catch (Exception error)
        {
            return ServiceResponseBuilder.FromException<InstallmentEntity>(error);
        }
    }
}
