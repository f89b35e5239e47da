/*
 * Keeps each bank transfer in step with a pair of linked bank transactions: an outgoing one on the
 * source account and an incoming one on the target account. Add and update validate the transfer,
 * save it, create or update both transactions, then save the transfer again so it holds their ids.
 * Cancel, reverse and delete act on the linked transactions first and change the transfer only
 * after all of those calls succeed. The transaction and account repositories are resolved from the
 * host on each use, while the transfer repository works on a DbContext it creates itself. Every
 * public method returns failures and caught exceptions as a ServiceResponse instead of throwing.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories;

public class EfBankTransferRepository : ZalnoRenRepository<BankTransferEntity, Guid>, IBankTransferRepository
{
    /// <summary>
    /// "Posted" is the only status that ReverseAsync accepts, and CanDeleteTransfer refuses to
    /// delete a transfer in this status.
    /// </summary>
    private const string PostedStatusCode = "Posted";
    private const string CancelledStatusCode = "Cancelled";
    private const string ReversedStatusCode = "Reversed";

    /// <summary>
    /// Checked against the status of a linked transaction, not the transfer, before that
    /// transaction is overwritten; it holds the same two codes that IsFinalizedStatus tests for
    /// transfers.
    /// </summary>
    private static readonly string[] FinalizedTransactionStatusCodes =
    [
        CancelledStatusCode,
        ReversedStatusCode
    ];

    /// <summary>
    /// Expression-bodied, so each read calls GetRequiredService again rather than caching the
    /// repository in a field.
    /// </summary>
    private IBankTransactionRepository EfBankTransactionRepository =>
        HostManager.GetRequiredService<IBankTransactionRepository>();

    private IBankAccountRepository EfBankAccountRepository =>
        HostManager.GetRequiredService<IBankAccountRepository>();

    public EfBankTransferRepository()
    {
        // The repository builds its own context from the factory instead of receiving one, so its
        // saves go through a context of its own.
        SetDbContext(HostManager.GetRequiredService<Obmerio.EntityFrameworkCore.Generic.IGenericDbContextFactory<BanksDbContext>>().CreateDbContext());
    }

    public override async Task<ServiceResponse<BankTransferEntity>> AddAsync(BankTransferEntity entity, bool autoSave = true)
    {
        try
        {
            // Validation runs before anything is written, so an invalid transfer leaves no row
            // behind.
            var validation = await ValidateTransferAsync(entity);
            if (!validation.TryGetData()) return ServiceResponseBuilder.FromResult<BankTransferEntity>(validation, null);

            entity.CreatedDate ??= DateTime.Now;

            // The transfer is inserted before its transactions so that they can point back to it
            // through RelatedEntityId. When TransferNo is blank, the transaction numbers are also
            // built from the entity's Id.
            var response = await base.AddAsync(entity, autoSave);
            if (!response.TryGetData(out var createdEntity) || createdEntity is null) return response;

            // This step writes SourceTransactionId and TargetTransactionId onto createdEntity in
            // memory only. The second save below stores them.
            var transactionResponse = await UpsertTransferTransactionsAsync(createdEntity);
            // If the transactions fail, the transfer inserted above is not removed; the failure is
            // returned together with that entity.
            if (!transactionResponse.TryGetData()) return ServiceResponseBuilder.FromResult<BankTransferEntity>(transactionResponse, createdEntity);

            var updateResponse = await base.UpdateAsync(createdEntity.Id, createdEntity, autoSave);
            return updateResponse.TryGetData(out var updatedEntity) 
                ? ServiceResponseBuilder.FromResult<BankTransferEntity>(updatedEntity) 
                : ServiceResponseBuilder.FromResult<BankTransferEntity>(updateResponse, createdEntity);
        }
        catch (Exception exception)
        {
            return ServiceResponseBuilder.FromException<BankTransferEntity>(exception);
        }
    }

    public override async Task<ServiceResponse<BankTransferEntity>> UpdateAsync(Guid id, BankTransferEntity entity, bool autoSave = true)
    {
        try
        {
            var existing = await GetByIdAsync(id);
            if (!existing.TryGetData(out var existingEntity)) return ServiceResponseBuilder.FromResult<BankTransferEntity>(existing, null);
            // A missing existing transfer (success with null data) does not stop here. The
            // validation and the base update below then handle it.
            if (existingEntity is not null && IsFinalizedStatus(existingEntity.StatusCode))
            {
                return ServiceResponseBuilder.Failure<BankTransferEntity>(L["BankTransfer_FinalizedCannotBeEdited"]);
            }

            var validation = await ValidateTransferAsync(entity);
            if (!validation.TryGetData()) return ServiceResponseBuilder.FromResult<BankTransferEntity>(validation, null);

            // The ids carried by the incoming entity decide what happens next. A null or empty
            // SourceTransactionId or TargetTransactionId makes the upsert create a new transaction
            // instead of updating the old one.
            var response = await base.UpdateAsync(id, entity, autoSave);
            if (!response.TryGetData(out var updatedEntity) || updatedEntity is null) return response;

            var transactionResponse = await UpsertTransferTransactionsAsync(updatedEntity);
            if (!transactionResponse.TryGetData()) return ServiceResponseBuilder.FromResult<BankTransferEntity>(transactionResponse, updatedEntity);

            var updateTransferResponse = await base.UpdateAsync(updatedEntity.Id, updatedEntity, autoSave);
            return updateTransferResponse.TryGetData(out var updatedTransfer) 
                ? ServiceResponseBuilder.FromResult<BankTransferEntity>(updatedTransfer) 
                : ServiceResponseBuilder.FromResult<BankTransferEntity>(updateTransferResponse, updatedEntity);
        }
        catch (Exception exception)
        {
            return ServiceResponseBuilder.FromException<BankTransferEntity>(exception);
        }
    }

    /// <summary>
    /// Unlike ReverseAsync, cancelling accepts any status except Cancelled and Reversed, so a
    /// Posted transfer can be cancelled too.
    /// </summary>
    public async Task<ServiceResponse<BankTransferEntity>> CancelAsync(Guid id, string cancelReason)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(cancelReason)) return ServiceResponseBuilder.Failure<BankTransferEntity>(L["BankTransaction_CancelReasonRequired"]);

            var existing = await GetByIdAsync(id);
            if (!existing.TryGetData(out var entity)) return ServiceResponseBuilder.FromResult<BankTransferEntity>(existing, null);
            if (entity is null) return ServiceResponseBuilder.Failure<BankTransferEntity>(L["BankTransfer_NotFound"]);
            if (entity.StatusCode == CancelledStatusCode) return ServiceResponseBuilder.Failure<BankTransferEntity>(L["BankTransfer_AlreadyCancelled"]);
            if (entity.StatusCode == ReversedStatusCode) return ServiceResponseBuilder.Failure<BankTransferEntity>(L["BankTransfer_AlreadyReversed"]);

            // The linked transactions are cancelled first. If the target cancel fails after the
            // source one succeeded, the source stays cancelled and the transfer keeps its old
            // status.
            var transactionCancelResponse = await CancelTransferTransactionsAsync(entity, cancelReason);
            if (!transactionCancelResponse.TryGetData()) return ServiceResponseBuilder.FromResult<BankTransferEntity>(transactionCancelResponse, entity);

            entity.StatusCode = CancelledStatusCode;
            // Only the transfer's copy of the reason is trimmed. The transactions receive the
            // reason exactly as passed in.
            entity.CancelReason = cancelReason.Trim();

            // This calls the base update rather than this class's UpdateAsync. The override would
            // upsert the transactions again, and they are now Cancelled, so the upsert would fail
            // with BankTransaction_FinalizedCannotBeEdited.
            return await base.UpdateAsync(entity.Id, entity);
        }
        catch (Exception exception)
        {
            return ServiceResponseBuilder.FromException<BankTransferEntity>(exception);
        }
    }

    public async Task<ServiceResponse<BankTransferEntity>> ReverseAsync(Guid id, string cancelReason)
    {
        try
        {
            // Reversal reuses the cancel-reason message key for its required reason.
            if (string.IsNullOrWhiteSpace(cancelReason)) return ServiceResponseBuilder.Failure<BankTransferEntity>(L["BankTransaction_CancelReasonRequired"]);

            var existing = await GetByIdAsync(id);
            if (!existing.TryGetData(out var entity)) return ServiceResponseBuilder.FromResult<BankTransferEntity>(existing, null);
            if (entity is null) return ServiceResponseBuilder.Failure<BankTransferEntity>(L["BankTransfer_NotFound"]);
            if (entity.StatusCode == CancelledStatusCode) return ServiceResponseBuilder.Failure<BankTransferEntity>(L["BankTransfer_AlreadyCancelled"]);
            if (entity.StatusCode == ReversedStatusCode) return ServiceResponseBuilder.Failure<BankTransferEntity>(L["BankTransfer_AlreadyReversed"]);
            // After the two finalized checks, this check limits reversal to Posted transfers. Any
            // other status, including null, is refused.
            if (entity.StatusCode != PostedStatusCode) return ServiceResponseBuilder.Failure<BankTransferEntity>(L["BankTransfer_OnlyPostedCanBeReversed"]);

            var transactionReverseResponse = await ReverseTransferTransactionsAsync(entity, cancelReason);
            if (!transactionReverseResponse.TryGetData()) return ServiceResponseBuilder.FromResult<BankTransferEntity>(transactionReverseResponse, entity);

            entity.StatusCode = ReversedStatusCode;
            entity.CancelReason = cancelReason.Trim();

            // As in CancelAsync, the base update is used so the now-reversed transactions are not
            // upserted again.
            return await base.UpdateAsync(entity.Id, entity);
        }
        catch (Exception exception)
        {
            return ServiceResponseBuilder.FromException<BankTransferEntity>(exception);
        }
    }

    public override async Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        try
        {
            var existing = await GetByIdAsync(id);
            if (!existing.TryGetData(out var entity)) return ServiceResponseBuilder.FromResult<bool>(existing, false);

            // When the lookup succeeds but finds nothing, the status check and transaction cleanup
            // are skipped. The base delete then decides the result.
            if (entity is not null)
            {
                var transferDeleteResponse = CanDeleteTransfer(entity);
                if (!transferDeleteResponse.TryGetData()) return ServiceResponseBuilder.FromResult<bool>(transferDeleteResponse, false);

                // The linked transactions are deleted before the transfer, with the same autoSave
                // flag.
                var transactionDeleteResponse = await DeleteTransferTransactionsAsync(entity, autoSave);
                if (!transactionDeleteResponse.TryGetData()) return ServiceResponseBuilder.FromResult<bool>(transactionDeleteResponse, false);
            }

            return await base.DeleteAsync(id, autoSave);
        }
        catch (Exception exception)
        {
            return ServiceResponseBuilder.FromException<bool>(exception);
        }
    }

    private ServiceResponse CanDeleteTransfer(BankTransferEntity transfer)
    {
        // A status of null, or any code other than Posted, Cancelled or Reversed, passes and
        // allows deletion.
        if (transfer.StatusCode is PostedStatusCode || IsFinalizedStatus(transfer.StatusCode))
        {
            return ServiceResponseBuilder.Failure(L["BankTransfer_FinancialTransferCannotBeDeleted"]);
        }

        return ServiceResponseBuilder.FromResult();
    }

    /// <summary>
    /// Checks run in a fixed order and stop at the first failure, so only one message is returned.
    /// For example, a transfer with no target and a zero amount reports only the missing target.
    /// </summary>
    private async Task<ServiceResponse> ValidateTransferAsync(BankTransferEntity? transfer)
    {
        if (transfer is null) return ServiceResponseBuilder.Failure(L["BankTransfer_CannotBeEmpty"]);
        if (transfer.SourceBankAccountId is null || transfer.SourceBankAccountId == Guid.Empty)
            return ServiceResponseBuilder.Failure(L["BankTransfer_SourceBankAccountRequired"]);
        if (transfer.TargetBankAccountId is null || transfer.TargetBankAccountId == Guid.Empty)
            return ServiceResponseBuilder.Failure(L["BankTransfer_TargetBankAccountRequired"]);
        // Both ids are known to be non-empty at this point. So this catches only a transfer that
        // names the same account twice.
        if (transfer.SourceBankAccountId == transfer.TargetBankAccountId)
            return ServiceResponseBuilder.Failure(L["BankTransfer_SourceAndTargetMustBeDifferent"]);
        // The property pattern rejects both null and non-positive values. For example, 0 and -5
        // fail, and 0.01 passes.
        if (transfer.Amount is null or <= 0)
            return ServiceResponseBuilder.Failure(L["BankTransfer_AmountGreaterThanZero"]);
        // A null ExchangeRate does not match `is <= 0`, so a missing rate is allowed. Only 0 or a
        // negative rate is rejected.
        if (transfer.ExchangeRate is <= 0)
            return ServiceResponseBuilder.Failure(L["BankTransaction_ExchangeRateGreaterThanZero"]);

        // Source and target accounts are loaded one after the other. A failed source lookup
        // returns before the target is read.
        var sourceAccount = await EfBankAccountRepository.GetByIdAsync(transfer.SourceBankAccountId.Value);
        if (!sourceAccount.TryGetData(out var sourceAccountData)) return ServiceResponseBuilder.FromResult((ServiceResponse)sourceAccount);
        if (sourceAccountData is null) return ServiceResponseBuilder.Failure(L["BankTransfer_SourceBankAccountNotFound"]);
        // An account whose BankAccountStatu is "Passive" cannot take part on either side. Any
        // other value, including null, is accepted.
        if (sourceAccountData.BankAccountStatu == "Passive")
            return ServiceResponseBuilder.Failure(L["BankTransfer_PassiveSourceBankAccountCannotBeUsed"]);

        var targetAccount = await EfBankAccountRepository.GetByIdAsync(transfer.TargetBankAccountId.Value);
        if (!targetAccount.TryGetData(out var targetAccountData)) return ServiceResponseBuilder.FromResult((ServiceResponse)targetAccount);
        if (targetAccountData is null) return ServiceResponseBuilder.Failure(L["BankTransfer_TargetBankAccountNotFound"]);
        if (targetAccountData.BankAccountStatu == "Passive")
            return ServiceResponseBuilder.Failure(L["BankTransfer_PassiveTargetBankAccountCannotBeUsed"]);

        return ServiceResponseBuilder.FromResult();
    }

    private async Task<ServiceResponse> CancelTransferTransactionsAsync(BankTransferEntity transfer, string cancelReason)
    {
        // Ids that are null or Guid.Empty mean no transaction is linked on that side, so that side
        // is skipped.
        if (transfer.SourceTransactionId is not null && transfer.SourceTransactionId != Guid.Empty)
        {
            var response = await EfBankTransactionRepository.CancelAsync(transfer.SourceTransactionId.Value, cancelReason);
            if (!response.TryGetData()) return ServiceResponseBuilder.FromResult((ServiceResponse)response);
        }

        // When the target id equals the source id, the target side is skipped so the same
        // transaction is not cancelled twice.
        if (transfer.TargetTransactionId is not null && transfer.TargetTransactionId != Guid.Empty && transfer.TargetTransactionId != transfer.SourceTransactionId)
        {
            var response = await EfBankTransactionRepository.CancelAsync(transfer.TargetTransactionId.Value, cancelReason);
            if (!response.TryGetData()) return ServiceResponseBuilder.FromResult((ServiceResponse)response);
        }

        return ServiceResponseBuilder.FromResult();
    }

    private async Task<ServiceResponse> ReverseTransferTransactionsAsync(BankTransferEntity transfer, string cancelReason)
    {
        // Reversal follows the same order and rules as cancellation: source first, target skipped
        // if missing or the same as the source, stop at the first failure.
        if (transfer.SourceTransactionId is not null && transfer.SourceTransactionId != Guid.Empty)
        {
            var response = await EfBankTransactionRepository.ReverseAsync(transfer.SourceTransactionId.Value, cancelReason);
            if (!response.TryGetData()) return ServiceResponseBuilder.FromResult((ServiceResponse)response);
        }

        if (transfer.TargetTransactionId is not null && transfer.TargetTransactionId != Guid.Empty && transfer.TargetTransactionId != transfer.SourceTransactionId)
        {
            var response = await EfBankTransactionRepository.ReverseAsync(transfer.TargetTransactionId.Value, cancelReason);
            if (!response.TryGetData()) return ServiceResponseBuilder.FromResult((ServiceResponse)response);
        }

        return ServiceResponseBuilder.FromResult();
    }

    private async Task<ServiceResponse> UpsertTransferTransactionsAsync(BankTransferEntity transfer)
    {
        // The outgoing transaction is handled first. If it fails, the incoming one is not touched.
        var outTransactionResponse = await UpsertTransferTransactionAsync(
            transfer,
            transfer.SourceTransactionId,
            transfer.SourceBankAccountId,
            "TransferOut",
            "Out");
        if (!outTransactionResponse.TryGetData(out var outTransaction)) return ServiceResponseBuilder.FromResult((ServiceResponse)outTransactionResponse);

        var inTransactionResponse = await UpsertTransferTransactionAsync(
            transfer,
            transfer.TargetTransactionId,
            transfer.TargetBankAccountId,
            "TransferIn",
            "In");
        if (!inTransactionResponse.TryGetData(out var inTransaction)) return ServiceResponseBuilder.FromResult((ServiceResponse)inTransactionResponse);

        // Both ids are written to the transfer only after both upserts succeed. The caller must
        // save the transfer afterwards for the ids to be stored.
        transfer.SourceTransactionId = outTransaction?.Id;
        transfer.TargetTransactionId = inTransaction?.Id;
        return ServiceResponseBuilder.FromResult();
    }

    /// <summary>
    /// Creates a transaction when transactionId is empty or no transaction is found for it.
    /// Otherwise it overwrites the existing transaction with the transfer's current values.
    /// </summary>
    private async Task<ServiceResponse<BankTransactionEntity>> UpsertTransferTransactionAsync(
        BankTransferEntity transfer,
        Guid? transactionId,
        Guid? bankAccountId,
        string transactionTypeCode,
        string directionCode)
    {
        BankTransactionEntity? transaction = null;
        if (transactionId is not null && transactionId != Guid.Empty)
        {
            var transactionResponse = await EfBankTransactionRepository.GetByIdAsync(transactionId.Value);
            if (!transactionResponse.TryGetData(out transaction)) return ServiceResponseBuilder.FromResult<BankTransactionEntity>(transactionResponse, null);
            // A Cancelled or Reversed transaction is never overwritten. This is what makes update
            // fail once a linked transaction has been finalized.
            if (transaction is not null && FinalizedTransactionStatusCodes.Contains(transaction.StatusCode))
            {
                return ServiceResponseBuilder.Failure<BankTransactionEntity>(L["BankTransaction_FinalizedCannotBeEdited"]);
            }
        }

        var transactionNo = CreateTransactionNo(transfer, transactionTypeCode);
        // The same positivity test as validation applies here. For example, Amount 100 with
        // ExchangeRate 2.5 gives 250, and with a null rate LocalAmount stays 100. A null Amount
        // gives null.
        var localAmount = transfer.ExchangeRate is > 0 ? transfer.Amount * transfer.ExchangeRate : transfer.Amount;

        if (transaction is null)
        {
            // A new transaction is always saved at once (autoSave true), whatever autoSave the
            // transfer call used. It takes its status, dates and amounts from the transfer.
            var response = await EfBankTransactionRepository.AddAsync(new BankTransactionEntity
            {
                BankAccountId = bankAccountId,
                TransactionNo = transactionNo,
                TransactionTypeCode = transactionTypeCode,
                DirectionCode = directionCode,
                StatusCode = transfer.StatusCode,
                TransactionDate = transfer.TransferDate,
                ValueDate = transfer.TransferDate,
                Amount = transfer.Amount,
                CurrencyType = transfer.CurrencyType,
                ExchangeRate = transfer.ExchangeRate,
                LocalAmount = localAmount,
                Description = transfer.Description,
                RelatedEntityType = nameof(BankTransferEntity),
                RelatedEntityId = transfer.Id,
                CreatedDate = transfer.CreatedDate ?? DateTime.Now,
                CancelReason = transfer.CancelReason,
                CreatedByUserId = transfer.CreatedByUserId
            }, true);
            return response.TryGetData(out var createdTransaction) 
                ? ServiceResponseBuilder.FromResult<BankTransactionEntity>(createdTransaction) 
                : ServiceResponseBuilder.FromResult<BankTransactionEntity>(response, null);
        }

        // On update, CreatedDate and CreatedByUserId are left as they were. Only UpdatedDate is
        // stamped.
        transaction.BankAccountId = bankAccountId;
        transaction.TransactionNo = transactionNo;
        transaction.TransactionTypeCode = transactionTypeCode;
        transaction.DirectionCode = directionCode;
        transaction.StatusCode = transfer.StatusCode;
        transaction.TransactionDate = transfer.TransferDate;
        transaction.ValueDate = transfer.TransferDate;
        transaction.Amount = transfer.Amount;
        transaction.CurrencyType = transfer.CurrencyType;
        transaction.ExchangeRate = transfer.ExchangeRate;
        transaction.LocalAmount = localAmount;
        transaction.Description = transfer.Description;
        transaction.RelatedEntityType = nameof(BankTransferEntity);
        transaction.RelatedEntityId = transfer.Id;
        transaction.CancelReason = transfer.CancelReason;
        transaction.UpdatedDate = DateTime.Now;

        var updateResponse = await EfBankTransactionRepository.UpdateAsync(transaction.Id, transaction);
        return updateResponse.TryGetData(out var updatedData) 
            ? ServiceResponseBuilder.FromResult<BankTransactionEntity>(updatedData) 
            : ServiceResponseBuilder.FromResult<BankTransactionEntity>(updateResponse, transaction);
    }

    /// <summary>
    /// Deletion follows the same source-then-target order and the same skip for an empty or
    /// duplicate target id. A failed target delete leaves the source already deleted.
    /// </summary>
    private async Task<ServiceResponse> DeleteTransferTransactionsAsync(BankTransferEntity transfer, bool autoSave)
    {
        if (transfer.SourceTransactionId is not null && transfer.SourceTransactionId != Guid.Empty)
        {
            var response = await EfBankTransactionRepository.DeleteAsync(transfer.SourceTransactionId.Value, autoSave);
            if (!response.TryGetData()) return ServiceResponseBuilder.FromResult((ServiceResponse)response);
        }

        if (transfer.TargetTransactionId is not null && transfer.TargetTransactionId != Guid.Empty && transfer.TargetTransactionId != transfer.SourceTransactionId)
        {
            var response = await EfBankTransactionRepository.DeleteAsync(transfer.TargetTransactionId.Value, autoSave);
            if (!response.TryGetData()) return ServiceResponseBuilder.FromResult((ServiceResponse)response);
        }

        return ServiceResponseBuilder.FromResult();
    }

    private static string CreateTransactionNo(BankTransferEntity transfer, string transactionTypeCode)
    {
        // Any type code other than "TransferOut" gets the "IN" suffix.
        var suffix = transactionTypeCode == "TransferOut" ? "OUT" : "IN";
        // For example, TransferNo "TR-7" gives "TR-7-OUT" and "TR-7-IN". A blank TransferNo falls
        // back to "BankTransfer-{Id}-OUT" or "BankTransfer-{Id}-IN".
        return string.IsNullOrWhiteSpace(transfer.TransferNo)
            ? $"BankTransfer-{transfer.Id}-{suffix}"
            : $"{transfer.TransferNo}-{suffix}";
    }

    private static bool IsFinalizedStatus(string statusCode)
    {
        // A null or Posted status returns false. Only the two constant codes count as finalized.
        return statusCode is CancelledStatusCode or ReversedStatusCode;
    }
}
