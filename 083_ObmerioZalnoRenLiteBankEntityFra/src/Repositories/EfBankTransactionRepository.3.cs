/*
 * Cancels bank transactions, clears their reconciliation fields, and finds or cancels transactions
 * linked to another record. CancelAsync checks the reason, loads the row, and rejects cancelled or
 * reversed rows. It then cancels the rows that point back to this transaction before marking the
 * transaction itself cancelled. Every update passes commit: true, so each row is saved on its own.
 * If a later update fails, the cascaded cancellations already saved stay saved. Linked rows are
 * found by loading every transaction through GetAllAsync and filtering in memory.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories;

public partial class EfBankTransactionRepository :
    ZalnoRenRepository<BankTransactionEntity, Guid>,
    IBankTransactionRepository
{
    public async Task<ServiceResponse<BankTransactionEntity>> CancelAsync(
        Guid id,
        string cancelReason)
    {
        try
        {
            // A null, empty or whitespace-only reason is rejected before anything is loaded or
            // changed.
            if (string.IsNullOrWhiteSpace(cancelReason))
            {
                return ServiceResponseBuilder.Failure<BankTransactionEntity>(L["BankTransaction_CancelReasonRequired"]);
            }

            var transactionResponse = await GetByIdAsync(id);

            // If the load did not succeed, its result is passed on with null data instead of a new
            // message.
            if (!transactionResponse.TryGetData(out var transaction))
            {
                return ServiceResponseBuilder.FromResult<BankTransactionEntity>(transactionResponse, null);
            }

            // A successful load can still carry no entity, and that case gets the not-found
            // message.
            if (transaction is null)
            {
                return ServiceResponseBuilder.Failure<BankTransactionEntity>(L["BankTransaction_NotFound"]);
            }

            // Cancelled and reversed rows are rejected here, before the cascade, so their linked
            // rows are never touched.
            if (transaction.StatusCode == CancelledStatusCode)
            {
                return ServiceResponseBuilder.Failure<BankTransactionEntity>(L["BankTransaction_AlreadyCancelled"]);
            }

            if (transaction.StatusCode == ReversedStatusCode)
            {
                return ServiceResponseBuilder.Failure<BankTransactionEntity>(L["BankTransaction_AlreadyReversed"]);
            }

            // The cascade runs first, and its failure returns the transaction unchanged. Rows
            // cancelled in the cascade before the failure remain committed.
            var relatedCancelResponse = await CancelRelatedTransactionAsync(transaction, cancelReason.Trim());

            if (!relatedCancelResponse.TryGetData())
            {
                return ServiceResponseBuilder.FromResult(relatedCancelResponse, transaction);
            }

            transaction.StatusCode = CancelledStatusCode;
            transaction.CancelReason = cancelReason.Trim();
            // Clearing the link means the RelatedEntityType/RelatedEntityId filters in this class
            // no longer match the cancelled row.
            transaction.RelatedEntityType = null;
            transaction.RelatedEntityId = null;
            // Timestamps use local time, not UTC.
            transaction.UpdatedDate = DateTime.Now;

            return await UpdateTransactionAsync(transaction.Id, transaction, commit: true);
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<BankTransactionEntity>(ex);
        }
    }

    public async Task<ServiceResponse<BankTransactionEntity>> ClearReconciliationAsync(Guid id)
    {
        try
        {
            var transactionResponse = await GetByIdAsync(id);

            if (!transactionResponse.TryGetData(out var transaction))
            {
                return ServiceResponseBuilder.FromResult<BankTransactionEntity>(transactionResponse, null);
            }

            if (transaction is null)
            {
                return ServiceResponseBuilder.Failure<BankTransactionEntity>(L["BankTransaction_NotFound"]);
            }

            // No status check is made, so reconciliation can be cleared on cancelled or reversed
            // rows as well.
            transaction.ReconciliationStatusCode = null;
            transaction.ReconciliationDate = null;
            transaction.StatementReferenceNo = null;
            transaction.UpdatedDate = DateTime.Now;

            return await UpdateTransactionAsync(transaction.Id, transaction, commit: true);
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<BankTransactionEntity>(ex);
        }
    }

    /// <summary>
    /// Returns the first row of the given type that is linked to the source record, or a result
    /// with null data when none matches. If two rows match, the first in GetAllAsync order wins.
    /// </summary>
    public async Task<ServiceResponse<BankTransactionEntity>> FindLinkedBankTransactionAsync(
        Guid sourceTransactionId,
        string transactionTypeCode)
    {
        var transactionsResponse = await GetAllAsync();

        if (!transactionsResponse.TryGetData(out var transactions))
        {
            return ServiceResponseBuilder.FromResult<BankTransactionEntity>(transactionsResponse, null);
        }

        return ServiceResponseBuilder.FromResult(
            transactions.FirstOrDefault(x =>
                x.RelatedEntityType == BankTransactionRelatedEntityTypes.Transaction &&
                x.RelatedEntityId == sourceTransactionId &&
                x.TransactionTypeCode == transactionTypeCode));
    }

    /// <summary>
    /// Cancels at most one linked row of the given type. Finding none counts as success. The row's
    /// current status is not checked before it is overwritten.
    /// </summary>
    private async Task<ServiceResponse> CancelLinkedBankTransactionAsync(
        BankTransactionEntity transaction,
        string transactionTypeCode,
        string cancelReason)
    {
        var linkedResponse = await FindLinkedBankTransactionAsync(transaction.Id, transactionTypeCode);

        if (!linkedResponse.TryGetData(out var linkedTransaction))
        {
            return ServiceResponseBuilder.FromResult((ServiceResponse)linkedResponse);
        }

        if (linkedTransaction is null)
        {
            return ServiceResponseBuilder.FromResult();
        }

        linkedTransaction.StatusCode = CancelledStatusCode;
        linkedTransaction.CancelReason = cancelReason;
        linkedTransaction.UpdatedDate = DateTime.Now;

        var updateResponse = await UpdateTransactionAsync(linkedTransaction.Id, linkedTransaction, commit: true);

        // A successful update returns a plain success result. A failed one is passed through as
        // its non-generic result.
        return updateResponse.TryGetData()
            ? ServiceResponseBuilder.FromResult()
            : ServiceResponseBuilder.FromResult((ServiceResponse)updateResponse);
    }

    /// <summary>
    /// A linked row has no cascade of its own. For any other row, every row that points back to it
    /// as a BankTransaction and is not yet cancelled gets cancelled.
    /// </summary>
    private async Task<ServiceResponse> CancelRelatedTransactionAsync(BankTransactionEntity transaction, string cancelReason)
    {
        if (IsLinkedBankTransaction(transaction))
        {
            return ServiceResponseBuilder.FromResult();
        }

        var transactionsResponse = await GetAllAsync();

        if (!transactionsResponse.TryGetData(out var transactions))
        {
            return ServiceResponseBuilder.FromResult((ServiceResponse)transactionsResponse);
        }

        foreach (var linkedTransaction in transactions.Where(x =>
                     x.RelatedEntityType == BankTransactionRelatedEntityTypes.BankTransaction &&
                     x.RelatedEntityId == transaction.Id &&
                     x.StatusCode != CancelledStatusCode))
        {
            linkedTransaction.StatusCode = CancelledStatusCode;
            linkedTransaction.CancelReason = cancelReason;
            linkedTransaction.UpdatedDate = DateTime.Now;

            // The loop stops at the first failed update. Rows updated before it keep their
            // committed cancellation, and the rows after it are left as they were.
            var updateResponse = await UpdateTransactionAsync(linkedTransaction.Id, linkedTransaction, commit: true);

            if (!updateResponse.TryGetData())
            {
                return ServiceResponseBuilder.FromResult((ServiceResponse)updateResponse);
            }
        }

        return ServiceResponseBuilder.FromResult();
    }
}
