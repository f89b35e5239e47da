/*
 * Saves case transactions through the base data service and keeps a matching customer transaction
 * for each one that has a customer, linking the two by a ReceiptId made of the literal prefix
 * "Kasa" followed by the case transaction's id. Adding or updating writes the case transaction
 * first and then creates or overwrites its customer transaction from it. Deleting removes customer
 * transactions before case transactions and, for a transfer, deletes both sides of the pair. The
 * detail list runs a SQL script with the request's filters and then pages and sorts the returned
 * rows in memory. Add, update and delete turn thrown exceptions into failure responses.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Case.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using System.Linq.Expressions;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Services;

/// <summary>
/// Inherits the CRUD operations for CaseTransactionEntity keyed by Guid and adds the
/// customer-transaction sync on top of them.
/// </summary>
public class CaseTransactionDataService
    : ZalnoRenDataService<CaseTransactionEntity, Guid>, ICaseTransactionDataService
{
    /// <summary>
    /// Resolved from HostManager on every access, so no instance of the customer service is held
    /// between calls.
    /// </summary>
    private ICustomerTransactionDataService _customerTransactionDataService =>
            HostManager.GetRequiredService<ICustomerTransactionDataService>();

    /// <summary>
    /// Supplies the text of the SQL used by GetDetailListAsync; resolved on each access like the
    /// property above.
    /// </summary>
    private ISqlScriptsService SqlScripts =>
           HostManager.GetRequiredService<ISqlScriptsService>();

    public CaseTransactionDataService()
    {
        // The base service works against whatever context is passed here, so this must run before
        // any query or save on the instance.
        SetDbContext(HostManager
                .GetRequiredService<IGenericDbContextFactory<CasesDbContext>>()
                .CreateDbContext());
    }

    /// <summary>
    /// Runs the base insert and then upserts the customer transaction. The case transaction is not
    /// removed here if the sync fails.
    /// </summary>
    public override async Task<ServiceResponse<CaseTransactionEntity>> AddAsync(
        CaseTransactionEntity entity,
        bool autoSave = true)
    {
        try
        {
            var caseResponse = await base.AddAsync(entity, autoSave);

            if (caseResponse.TryGetData(out CaseTransactionEntity? createdCaseTransaction))
            {
                if (createdCaseTransaction is not null)
                {
                    var transactionResponse = await UpsertCustomerTransactionByCaseTransactionAsync(createdCaseTransaction);
                    if (!transactionResponse.TryGetData())
                    {
                        // Returns the sync failure but still carries the created case transaction,
                        // so the caller can tell the row was added while its customer transaction
                        // was not.
                        return ServiceResponseBuilder.FromResult(transactionResponse, createdCaseTransaction);
                    }
                }

                // Also reached when the base insert succeeded with a null entity, in which case no
                // sync is attempted.
                return ServiceResponseBuilder.FromResult(createdCaseTransaction);
            }

            return caseResponse;
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<CaseTransactionEntity>(ex);
        }
    }

    /// <summary>
    /// Returns a false result rather than a failure when given null, and a failure response from
    /// the first step that fails otherwise.
    /// </summary>
    public async Task<ServiceResponse<bool>> DeleteWithDetailsAsync(CaseTransactionEntity caseTransaction)
    {
        try
        {
            if (caseTransaction is null)
            {
                return ServiceResponseBuilder.FromResult(false);
            }

            // A non-empty TransferId means this entry is one side of a transfer. Both ledger
            // entries go first and then both cash entries. Each step stops at the first failure,
            // so earlier steps may already be done when a later one fails.
            if (caseTransaction.TransferId is not null &&
                caseTransaction.TransferId != Guid.Empty)
            {
                var deleteSourceResponse = await DeleteCustomerTransactionByCaseTransactionIdAsync(caseTransaction.Id);
                if (!deleteSourceResponse.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult<bool>(deleteSourceResponse, false);
                }

                // The related side's id is taken from TransferId, so this branch treats TransferId
                // as the id of the other case transaction.
                Guid relatedCaseTransactionId = caseTransaction.TransferId.Value;

                var deleteTargetResponse = await DeleteCustomerTransactionByCaseTransactionIdAsync(relatedCaseTransactionId);
                if (!deleteTargetResponse.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult<bool>(deleteTargetResponse, false);
                }

                var deleteCurrentResponse = await base.DeleteAsync(caseTransaction.Id);
                if (!deleteCurrentResponse.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult<bool>(deleteCurrentResponse, false);
                }

                var deleteRelatedResponse = await base.DeleteAsync(relatedCaseTransactionId);
                if (!deleteRelatedResponse.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult<bool>(deleteRelatedResponse, false);
                }

                return ServiceResponseBuilder.FromResult(true);
            }

            // This side carries no TransferId, so it looks for the other side of a transfer that
            // points back to this id.
            var transferResponse = await FirstOrDefaultAsync(w =>
                w.TransferId == caseTransaction.Id);

            // A failed lookup returns that failure. A successful lookup with no match falls
            // through to the single-entry delete below.
            if (transferResponse.TryGetData(out CaseTransactionEntity? relatedTransaction))
            {
                if (relatedTransaction is not null)
                {
                    var deleteMainTransactionResponse =
                    await DeleteCustomerTransactionByCaseTransactionIdAsync(caseTransaction.Id);

                    if (!deleteMainTransactionResponse.TryGetData())
                    {
                        return ServiceResponseBuilder.FromResult<bool>(deleteMainTransactionResponse, false);
                    }

                    var deleteRelatedTransactionResponse =
                        await DeleteCustomerTransactionByCaseTransactionIdAsync(relatedTransaction.Id);

                    if (!deleteRelatedTransactionResponse.TryGetData())
                    {
                        return ServiceResponseBuilder.FromResult<bool>(deleteRelatedTransactionResponse, false);
                    }

                    var deleteCurrentResponse =
                        await base.DeleteAsync(caseTransaction.Id);

                    if (!deleteCurrentResponse.TryGetData())
                    {
                        return ServiceResponseBuilder.FromResult<bool>(deleteCurrentResponse, false);
                    }

                    var deleteRelatedResponse =
                        await base.DeleteAsync(relatedTransaction.Id);

                    if (!deleteRelatedResponse.TryGetData())
                    {
                        return ServiceResponseBuilder.FromResult<bool>(deleteRelatedResponse, false);
                    }

                    return ServiceResponseBuilder.FromResult(true);
                }
            }
            else
            {
                // A failed lookup stops here, so nothing has been deleted yet.
                return ServiceResponseBuilder.FromResult<bool>(transferResponse, false);
            }

            // Plain entry with no transfer partner: its customer transaction goes first and then
            // the case transaction itself.
            var deleteOnlyCustomerTransactionResponse =
                await DeleteCustomerTransactionByCaseTransactionIdAsync(caseTransaction.Id);

            if (!deleteOnlyCustomerTransactionResponse.TryGetData())
            {
                return ServiceResponseBuilder.FromResult<bool>(deleteOnlyCustomerTransactionResponse, false);
            }

            // The base delete result is returned as is, so its success value becomes this method's
            // result.
            return await base.DeleteAsync(caseTransaction.Id);
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<bool>(ex);
        }
    }

    /// <summary>
    /// A missing customer transaction counts as success, so deleting a case transaction that never
    /// had a customer does not fail here.
    /// </summary>
    private async Task<ServiceResponse> DeleteCustomerTransactionByCaseTransactionIdAsync(Guid caseTransactionId)
    {
        var findResponse = await _customerTransactionDataService.FirstOrDefaultAsync(w =>
            w.ReceiptId == $"Kasa{caseTransactionId}");

        if (!findResponse.TryGetData(out CustomerTransactionEntity? customerTransaction))
        {
            return ServiceResponseBuilder.FromResult(findResponse);
        }

        if (customerTransaction is not null)
        {
            // Deletes by the found entity's own Id and passes true for the save flag.
            var deleteResponse = await _customerTransactionDataService.DeleteAsync(customerTransaction.Id, true);

            if (!deleteResponse.TryGetData())
            {
                return ServiceResponseBuilder.FromResult(deleteResponse);
            }
        }

        return ServiceResponseBuilder.FromResult();
    }

    /// <summary>
    /// Unlike the methods above, this one has no catch, so an exception from the query or from the
    /// data source step reaches the caller.
    /// </summary>
    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        var queryResponse = await ExecuteSql<ListOfCaseTransaction>(
            SqlScripts.CaseTransactionListQuery, dataSourceRequest.Filters);

        // The filters were already applied by the SQL query. Clearing them keeps the in-memory
        // step from applying them again, and it changes the caller's request object even when the
        // query fails.
        dataSourceRequest.Filters.Clear();

        if (!queryResponse.TryGetData(out List<ListOfCaseTransaction>? queryResult))
        {
            return ServiceResponseBuilder.FromResult(queryResponse,
                (DataSourceResult?)null);
        }

        // Applies the request's remaining sorting, paging and grouping to the list that was
        // returned.
        var dataSourceResult = await queryResult.ToDataSourceResultAsync(dataSourceRequest);

        return ServiceResponseBuilder
            .FromResult(
                queryResponse,
                dataSourceResult);
    }

    /// <summary>
    /// Mirrors AddAsync: the base update runs first and the customer transaction is upserted from
    /// the updated entity.
    /// </summary>
    public override async Task<ServiceResponse<CaseTransactionEntity>> UpdateAsync(
        Guid id,
        CaseTransactionEntity entity,
        bool autoSave = true)
    {
        try
        {
            var updateResponse = await base.UpdateAsync(id, entity, autoSave);

            if (updateResponse.TryGetData(out CaseTransactionEntity? updatedCaseTransaction))
            {
                if (updatedCaseTransaction is not null)
                {
                    var syncResponse = await UpsertCustomerTransactionByCaseTransactionAsync(updatedCaseTransaction);

                    if (!syncResponse.TryGetData())
                    {
                        // The case transaction update has already gone through the base service
                        // when this failure is returned, and the updated entity is returned with
                        // it.
                        return ServiceResponseBuilder.FromResult(syncResponse, updatedCaseTransaction);
                    }
                }

                return ServiceResponseBuilder.FromResult(updatedCaseTransaction);
            }

            return updateResponse;
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<CaseTransactionEntity>(ex);
        }
    }

    /// <summary>
    /// Finds the customer transaction by ReceiptId and creates it if it is absent or overwrites
    /// every synced field if it exists, so both add and update go through here.
    /// </summary>
    private async Task<ServiceResponse> UpsertCustomerTransactionByCaseTransactionAsync(CaseTransactionEntity caseTransaction)
    {
        // A cash entry with no customer, or with an empty customer id, has no ledger entry, and
        // this counts as success.
        if (caseTransaction.CustomerId is null || caseTransaction.CustomerId == Guid.Empty)
        {
            return ServiceResponseBuilder.FromResult();
        }

        string receiptId = $"Kasa{caseTransaction.Id}";

        var findResponse = await _customerTransactionDataService.FirstOrDefaultAsync(w =>
            w.ReceiptId == receiptId);

        // A failed lookup is returned before anything is written, which is different from a lookup
        // that finds nothing.
        if (!findResponse.TryGetData(out CustomerTransactionEntity? existingCustomerTransaction))
        {
            return ServiceResponseBuilder.FromResult(findResponse);
        }

        // Both start at zero so that exactly one of them gets the amount and the other is written
        // as zero.
        decimal? debt = 0;
        decimal? receivable = 0;

        // Debt is used when it is above zero and Receivable otherwise, with a null Debt counted as
        // zero. For example, Debt 0 and Receivable 150 give 150, and Debt 200 gives 200 whatever
        // Receivable holds.
        decimal? currentAmount =
            (caseTransaction.Debt ?? 0) > 0
                ? caseTransaction.Debt
                : caseTransaction.Receivable;

        // Only the type "Collection", compared case-insensitively, books the amount as receivable.
        // With Debt 200 and type "collection", receivable becomes 200 and debt becomes 0, and any
        // other type books the same 200 as debt.
        if (string.Equals(caseTransaction.TransactionType, "Collection", StringComparison.OrdinalIgnoreCase))
        {
            receivable = currentAmount;
        }
        else
        {
            debt = currentAmount;
        }

        // A blank type gives "Case"; any other value is appended to the prefix, so "Payment" gives
        // "CasePayment".
        string transactionType =
            string.IsNullOrWhiteSpace(caseTransaction.TransactionType)
                ? "Case"
                : $"Case{caseTransaction.TransactionType}";

        if (existingCustomerTransaction is null)
        {
            // The new customer transaction takes the case transaction's customer, document number,
            // date and remark, and its ReceiptId is what later lookups and deletes use to find it.
            var createResponse = await _customerTransactionDataService.AddAsync(new CustomerTransactionEntity
            {
                CustomerId = caseTransaction.CustomerId,
                TransactionType = transactionType,
                DocumentNumber = caseTransaction.DocumentNumber,
                DocumentDate = caseTransaction.TransactionDate,
                Debt = debt,
                Receivable = receivable,
                Remark = caseTransaction.Remark,
                ReceiptId = $"Kasa{caseTransaction.Id}"
            });

            if (!createResponse.TryGetData())
            {
                return ServiceResponseBuilder.FromResult(createResponse);
            }

            return ServiceResponseBuilder.FromResult();
        }

        // Every synced field is overwritten, so earlier values in the customer transaction are
        // replaced, including the amount side. A change from debt to collection moves the amount
        // from Debt to Receivable and sets Debt to zero.
        existingCustomerTransaction.CustomerId = caseTransaction.CustomerId;
        existingCustomerTransaction.TransactionType = transactionType;
        existingCustomerTransaction.DocumentNumber = caseTransaction.DocumentNumber;
        existingCustomerTransaction.DocumentDate = caseTransaction.TransactionDate;
        existingCustomerTransaction.Debt = debt;
        existingCustomerTransaction.Receivable = receivable;
        existingCustomerTransaction.Remark = caseTransaction.Remark;
        existingCustomerTransaction.ReceiptId = $"Kasa{caseTransaction.Id}";

        // Passes no save flag, so the customer service's default for autoSave applies.
        var updateResponse = await _customerTransactionDataService.UpdateAsync(
            existingCustomerTransaction.Id,
            existingCustomerTransaction);

        if (!updateResponse.TryGetData())
        {
            return ServiceResponseBuilder.FromResult(updateResponse);
        }

        return ServiceResponseBuilder.FromResult();
    }
}
