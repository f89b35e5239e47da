/*
 * Adds bank transactions after normalizing their amounts and checking them, and provides the
 * static type checks, link checks and number builders that the rest of the partial class uses.
 * AddAsync fills in the POS gross, net and amount fields first and then derives the local amount.
 * It validates the entity, sets the creation date and saves through the base repository, then runs
 * the related-transaction step on the stored entity. If that step leaves a related id on the
 * entity, it is saved a second time. Any exception is returned as a failed response rather than
 * thrown.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories;

public partial class EfBankTransactionRepository : ZalnoRenRepository<BankTransactionEntity, Guid>,
    IBankTransactionRepository
{
    public override async Task<ServiceResponse<BankTransactionEntity>> AddAsync(BankTransactionEntity entity,
        bool autoSave = true)
    {
        try
        {
            // POS normalization must come first because it can set Amount from NetAmount or
            // GrossAmount, and the local amount has to be derived from that final Amount.
            NormalizePosAmounts(entity);
            NormalizeAmounts(entity);
            var validationResult = await ValidateTransactionAsync(entity);

            if (!validationResult.TryGetData())
            {
                return ServiceResponseBuilder.FromResult<BankTransactionEntity>(validationResult, null);
            }

            // Only a missing creation date is filled in, using local time; a date supplied by the
            // caller is kept.
            entity.CreatedDate ??= DateTime.Now;

            var serviceResult = await base.AddAsync(entity, autoSave);

            if (!serviceResult.TryGetData(out var result) ||
                result == null)
            {
                return serviceResult;
            }

            // This step runs only after the insert, so the stored entity and its Id exist; if it
            // fails, the response wraps the saved entity, and the insert is not undone here.
            var relationResult = await UpsertRelatedTransactionAsync(result);

            if (!relationResult.TryGetData())
            {
                return ServiceResponseBuilder.FromResult(relationResult, result);
            }

            // A related id set by the relation step is persisted by this second save; without one,
            // the insert response is returned as it is.
            if (result.RelatedEntityId.HasValue)
            {
                return await base.UpdateAsync(result.Id, result, autoSave);
            }

            return serviceResult;
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<BankTransactionEntity>(ex);
        }
    }

    private static void NormalizeAmounts(BankTransactionEntity transaction)
    {
        if (!transaction.Amount.HasValue)
        {
            return;
        }

        // A positive rate always overwrites LocalAmount, so Amount 100 at rate 1.5 gives 150; with
        // no rate, or a rate of zero or below, an existing LocalAmount is kept and only a null one
        // is copied from Amount.
        if (transaction.ExchangeRate is > 0)
        {
            transaction.LocalAmount = transaction.Amount * transaction.ExchangeRate;
            return;
        }

        transaction.LocalAmount ??= transaction.Amount;
    }

    private static void NormalizePosAmounts(BankTransactionEntity transaction)
    {
        if (!IsPosAccountTransaction(transaction))
        {
            return;
        }

        // A missing commission counts as zero so that the sums below never turn into null.
        transaction.CommissionAmount ??= 0;

        // For blocked releases, gross wins, then net, then amount; for example gross 1000 with
        // commission 25 sets net and amount to 975, while net 975 alone sets gross to 1000.
        if (string.Equals(transaction.TransactionTypeCode, PosBlockedReleaseTypeCode, StringComparison.OrdinalIgnoreCase))
        {
            if (transaction.GrossAmount.HasValue)
            {
                transaction.NetAmount = transaction.GrossAmount - transaction.CommissionAmount;
                transaction.Amount = transaction.NetAmount;
                return;
            }

            if (transaction.NetAmount.HasValue)
            {
                transaction.Amount = transaction.NetAmount;
                transaction.GrossAmount = transaction.NetAmount + transaction.CommissionAmount;
                return;
            }

            if (transaction.Amount.HasValue)
            {
                transaction.NetAmount = transaction.Amount;
                transaction.GrossAmount = transaction.Amount + transaction.CommissionAmount;
            }

            return;
        }

        if (!string.Equals(transaction.TransactionTypeCode, PosCollectionTypeCode, StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        // Collections subtract no commission: missing gross and net are copied from Amount, and
        // Amount is taken from gross when gross was the only value given.
        transaction.GrossAmount ??= transaction.Amount;
        transaction.NetAmount ??= transaction.Amount;
        transaction.Amount ??= transaction.GrossAmount;
    }

    /// <summary>
    /// Only the cancelled and reversed codes count as final, compared case-sensitively; any other
    /// code, or null, returns false.
    /// </summary>
    private static bool IsFinalizedStatus(string statusCode)
    {
        return statusCode == CancelledStatusCode
            || statusCode == ReversedStatusCode;
    }

    private static bool IsCurrentAccountTransaction(BankTransactionEntity transaction)
    {
        return string.Equals(transaction.TransactionTypeCode, "CurrentCollection",
                StringComparison.OrdinalIgnoreCase) ||
            string.Equals(transaction.TransactionTypeCode, "CurrentPayment",
                StringComparison.OrdinalIgnoreCase);
    }

    private static bool IsCashAccountTransaction(BankTransactionEntity transaction)
    {
        return string.Equals(transaction.TransactionTypeCode, "CashDeposit",
                StringComparison.OrdinalIgnoreCase) ||
            string.Equals(transaction.TransactionTypeCode, "CashWithdrawal",
                StringComparison.OrdinalIgnoreCase);
    }

    private static bool IsPosAccountTransaction(BankTransactionEntity transaction)
    {
        return IsPosCollectionTransaction(transaction)
            || IsPosBlockedReleaseTransaction(transaction);
    }

    private static bool IsPosCollectionTransaction(BankTransactionEntity transaction)
    {
        return string.Equals(transaction.TransactionTypeCode, PosCollectionTypeCode,
            StringComparison.OrdinalIgnoreCase);
    }

    private static bool IsPosBlockedReleaseTransaction(BankTransactionEntity transaction)
    {
        return string.Equals(transaction.TransactionTypeCode, PosBlockedReleaseTypeCode,
            StringComparison.OrdinalIgnoreCase);
    }

    private static bool IsLinkedBankTransaction(BankTransactionEntity transaction)
    {
        // This needs both the bank transaction type name and an id, whereas IsLinkedTransaction
        // below accepts either one on its own.
        return transaction.RelatedEntityType == nameof(BankTransactionEntity)
            && transaction.RelatedEntityId.HasValue;
    }

    private static bool IsLinkedTransaction(BankTransactionEntity transaction)
    {
        return !string.IsNullOrWhiteSpace(transaction.RelatedEntityType)
            || transaction.RelatedEntityId.HasValue;
    }

    private static bool IsRelatedTransactionChangeUnsafe(BankTransactionEntity existing, BankTransactionEntity entity)
    {
        // An unlinked transaction may change freely. A linked one is unsafe if its type, direction
        // or any of the four account or document ids differ; codes are compared ignoring case.
        if (!IsLinkedTransaction(existing))
        {
            return false;
        }

        if (string.Equals(existing.TransactionTypeCode, entity.TransactionTypeCode,
                StringComparison.OrdinalIgnoreCase) &&
            string.Equals(existing.DirectionCode, entity.DirectionCode, StringComparison.OrdinalIgnoreCase) &&
            existing.CurrentAccountId == entity.CurrentAccountId &&
            existing.CashAccountId == entity.CashAccountId &&
            existing.PosAccountId == entity.PosAccountId &&
            existing.ValuableDocumentId == entity.ValuableDocumentId)
        {
            return false;
        }

        return true;
    }

    private static bool IsDraftTransferLinkedTransaction(BankTransactionEntity transaction)
    {
        // The Draft status is compared case-sensitively, unlike the type codes elsewhere in this
        // class.
        return transaction.StatusCode == "Draft" &&
            transaction.RelatedEntityType == nameof(BankTransferEntity) &&
            transaction.RelatedEntityId.HasValue;
    }

    private static string CreateReverseTransactionNo(BankTransactionEntity transaction)
    {
        // A number of "T1" gives "T1-REV"; a blank number falls back to the transaction Id.
        return string.IsNullOrWhiteSpace(transaction.TransactionNo)
            ? $"BankTransaction-{transaction.Id}-REV"
            : $"{transaction.TransactionNo}-REV";
    }

    private static string CreateLinkedTransactionNo(BankTransactionEntity transaction, string suffix)
    {
        return string.IsNullOrWhiteSpace(transaction.TransactionNo)
            ? $"BankTransaction-{transaction.Id}-{suffix}"
            : $"{transaction.TransactionNo}-{suffix}";
    }

    private static decimal? CalculateLocalAmount(decimal? amount, decimal? exchangeRate)
    {
        // Follows the same rule as NormalizeAmounts but returns the value instead of setting it: a
        // null amount gives null, and a missing or non-positive rate returns the amount unchanged,
        // so 200 at rate 0 stays 200.
        if (!amount.HasValue)
        {
            return null;
        }

        if (!exchangeRate.HasValue || exchangeRate.Value <= 0)
        {
            return amount;
        }

        return amount.Value * exchangeRate.Value;
    }
}
