/*
 * Keeps bank transactions in step with the records tied to them: before a bank entry is deleted,
 * the entry it points to is removed and the bank entries pointing back to it are cancelled. The
 * private helpers check an entry, sync its customer, cash-desk and POS side entries, and cancel or
 * reverse its child entries. An entry links through RelatedEntityId and RelatedEntityType. A type
 * of nameof(BankTransactionEntity) marks a child bank entry, and helpers find those children by
 * querying on the parent's Id. Every step returns a ServiceResponse and stops at the first
 * failure.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories;

/// <summary>
/// Banka hareketlerini EF Core üzerinden yönetir.
/// </summary>
public partial class EfBankTransactionRepository : ZalnoRenRepository<BankTransactionEntity, Guid>, IBankTransactionRepository
{
    #region Fields
    /// <summary>
    /// Codes are plain strings, and == on strings compares them exactly, case included, so "posted"
    /// would not match PostedStatusCode. The type codes become the TransactionTypeCode of the child
    /// entries created below.
    /// </summary>
    private const string PostedStatusCode = "Posted";
    private const string CancelledStatusCode = "Cancelled";
    private const string ReversedStatusCode = "Reversed";
    private const string PosCollectionTypeCode = "PosCollection";
    private const string PosBlockedReleaseTypeCode = "PosBlockedRelease";
    private const string CommissionExpenseTypeCode = "CommissionExpense";
    #endregion

    #region Services / Properties
    /// <summary>
    /// Each get calls HostManager again instead of holding the repository in a field, so nothing is
    /// resolved until a helper first uses it.
    /// </summary>
    private IBankAccountRepository EfBankAccountRepository
    {
        get => HostManager.GetRequiredService<IBankAccountRepository>();
    }

    private ICaseTransactionRepository EfCaseTransactionRepository
    {
        get => HostManager.GetRequiredService<ICaseTransactionRepository>();
    }

    private ICustomerTransactionRepository EfCustomerTransactionRepository
    {
        get => HostManager.GetRequiredService<ICustomerTransactionRepository>();
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Banka hareketi repository'sini oluşturur.
    /// </summary>
    public EfBankTransactionRepository()
    {
        // The repository builds its own BanksDbContext through the factory, so each instance works
        // on a separate context.
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<BanksDbContext>>().CreateDbContext());
    }
    #endregion

    #region IRepository

    /// <summary>
    /// Banka hareketi silinmeden önce bağlı cari/kasa hareketlerini temizler.
    /// </summary>
    public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
    {
        // A lookup failure is passed on unchanged with false data, and a successful lookup that
        // finds no row is turned into a not-found failure.
        var transactionResult = await GetByIdAsync(id);
        if (!transactionResult.TryGetData(out var transaction))
        {
            return ServiceResponseBuilder.FromResult<bool>(transactionResult, false);
        }

        if (transaction is null)
        {
            return ServiceResponseBuilder.Failure<bool>(L["BankTransaction_BankTransactionNotFound"]);
        }

        // Deletion is reported as allowed only after the entry this one points to is removed and
        // its child bank entries are cancelled.
        var cancelResult = await CancelRelatedTransactionAsync(transaction);
        if (!cancelResult.IsSuccess)
        {
            return ServiceResponseBuilder.FromResult<bool>(cancelResult, false);
        }

        return ServiceResponseBuilder.FromResult<bool>(true);
    }
    #endregion

    #region Private
    /// <summary>
    /// The checks run in a fixed order and the first failure is returned. All field checks come
    /// before the bank account query, so bad input never reaches the database. A Guid.Empty id
    /// counts as missing.
    /// </summary>
    private async Task<ServiceResponse> ValidateTransactionAsync(BankTransactionEntity? transaction)
    {
        if (transaction == null)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_CannotBeEmpty"]);
        }

        if (transaction.BankAccountId == null || transaction.BankAccountId == Guid.Empty)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_BankAccountRequired"]);
        }

        if (string.IsNullOrWhiteSpace(transaction.TransactionTypeCode))
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_TypeRequired"]);
        }

        if (string.IsNullOrWhiteSpace(transaction.DirectionCode))
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_DirectionRequired"]);
        }

        if (string.IsNullOrWhiteSpace(transaction.StatusCode))
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_StatusRequired"]);
        }

        if (transaction.Amount == null || transaction.Amount <= 0)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_AmountGreaterThanZero"]);
        }

        // Amount alone is tested for null. GrossAmount and CommissionAmount are nullable, and for
        // a null value a comparison such as <= 0 is false, so a null passes these checks.
        if (transaction.ExchangeRate <= 0)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_ExchangeRateGreaterThanZero"]);
        }

        if (transaction.LocalAmount <= 0)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_LocalAmountGreaterThanZero"]);
        }

        if (transaction.GrossAmount <= 0)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_GrossAmountGreaterThanZero"]);
        }

        if (transaction.CommissionAmount < 0)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_CommissionAmountCannotBeNegative"]);
        }

        if (transaction.NetAmount <= 0)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_NetAmountGreaterThanZero"]);
        }

        var bankAccountResult = await EfBankAccountRepository.GetByIdAsync(transaction.BankAccountId.Value);
        if (!bankAccountResult.TryGetData(out var bankAccount))
        {
            return ServiceResponseBuilder.FromResult((ServiceResponse)bankAccountResult);
        }

        if (bankAccount is null)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_BankAccountNotFound"]);
        }

        // The status is matched as a literal string, so only the exact text "Passive" blocks the
        // account.
        if (bankAccount.BankAccountStatu == "Passive")
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_PassiveBankAccountCannotBeUsed"]);
        }

        // The three kind checks are independent, so an entry that more than one predicate matches
        // must carry every matching account id.
        if (IsCurrentAccountTransaction(transaction) && (transaction.CurrentAccountId == null || transaction.CurrentAccountId == Guid.Empty))
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_CurrentAccountRequired"]);
        }

        if (IsCashAccountTransaction(transaction) && (transaction.CashAccountId == null || transaction.CashAccountId == Guid.Empty))
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_CashAccountRequired"]);
        }

        if (IsPosAccountTransaction(transaction) && (transaction.PosAccountId == null || transaction.PosAccountId == Guid.Empty))
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_PosAccountRequired"]);
        }

        return ServiceResponseBuilder.FromResult();
    }

    /// <summary>
    /// The steps run in order: the customer ledger, then the cash-desk ledger, then the POS linked
    /// entries. Each step sets RelatedEntityId on the entry, which the caller then saves. When an
    /// entry is both, only the last link written survives.
    /// </summary>
    private async Task<ServiceResponse> UpsertRelatedTransactionAsync(BankTransactionEntity transaction)
    {
        // Each step sees the result of the one before it, and a failed step's response is returned
        // as it is, so later steps never run.
        var customerTransactionResult = await SyncCurrentAccountTransactionAsync(transaction);
        if (!customerTransactionResult.TryGetData())
        {
            return customerTransactionResult;
        }

        var caseTransactionResult = await UpsertCaseTransactionAsync(transaction);
        if (!caseTransactionResult.TryGetData())
        {
            return caseTransactionResult;
        }

        var posBlockedReleaseResult = await UpsertPosBlockedReleaseTransactionsAsync(transaction);
        if (!posBlockedReleaseResult.TryGetData())
        {
            return posBlockedReleaseResult;
        }

        return ServiceResponseBuilder.FromResult();
    }

    private async Task<ServiceResponse> CancelRelatedTransactionAsync(BankTransactionEntity transaction)
    {
        // An entry without a link of its own returns here, so its child bank entries are not
        // looked up either.
        if (transaction.RelatedEntityId == null || string.IsNullOrWhiteSpace(transaction.RelatedEntityType))
        {
            return ServiceResponseBuilder.FromResult();
        }

        // Only customer and cash-desk links delete anything. Any other RelatedEntityType,
        // including a bank entry, skips straight to cancelling the children.
        if (transaction.RelatedEntityType == nameof(CustomerTransactionEntity))
        {
            var deleteResult = await EfCustomerTransactionRepository.DeleteAsync(transaction.RelatedEntityId.Value, true);
            if (!deleteResult.TryGetData())
            {
                return ServiceResponseBuilder.FromResult((ServiceResponse)deleteResult);
            }
        }
        else if (transaction.RelatedEntityType == nameof(CaseTransactionEntity))
        {
            var deleteResult = await EfCaseTransactionRepository.DeleteAsync(transaction.RelatedEntityId.Value, true);
            if (!deleteResult.TryGetData())
            {
                return ServiceResponseBuilder.FromResult((ServiceResponse)deleteResult);
            }
        }

        var linkedCancelResult = await CancelLinkedBankTransactionsAsync(transaction);
        if (!linkedCancelResult.TryGetData())
        {
            return linkedCancelResult;
        }

        return ServiceResponseBuilder.FromResult();
    }

    private async Task<ServiceResponse> ReverseRelatedTransactionAsync(BankTransactionEntity transaction, BankTransactionEntity reverseTransaction, string? cancelReason)
    {
        // The first matching kind wins and the method returns at once, so an entry matching
        // several predicates is reversed on the current-account side only. The POS path forwards
        // only the reason to its children.
        if (IsCurrentAccountTransaction(transaction))
        {
            return await ReverseRelatedCurrentTransactionAsync(transaction, reverseTransaction, cancelReason);
        }

        if (IsCashAccountTransaction(transaction))
        {
            return await ReverseRelatedCashTransactionAsync(transaction, reverseTransaction, cancelReason);
        }

        if (IsPosAccountTransaction(transaction))
        {
            return await ReverseLinkedBankTransactionsAsync(transaction, cancelReason);
        }

        return ServiceResponseBuilder.FromResult();
    }

    private async Task<ServiceResponse> UpsertPosBlockedReleaseTransactionsAsync(BankTransactionEntity transaction)
    {
        if (!IsPosBlockedReleaseTransaction(transaction))
        {
            return ServiceResponseBuilder.FromResult();
        }

        // Only posted entries get child entries, and none are created while
        // IsLinkedBankTransaction holds for the entry itself.
        if (transaction.StatusCode != PostedStatusCode)
        {
            return ServiceResponseBuilder.FromResult();
        }

        if (IsLinkedBankTransaction(transaction))
        {
            return ServiceResponseBuilder.FromResult();
        }

        // With GrossAmount 1000, CommissionAmount 20 and NetAmount 980, this makes an "Out" entry
        // on the POS account for 1000 with gross 1000, no commission and net 980. If GrossAmount
        // is null, Amount is used for both amount and gross.
        var blockedReleaseResult = await UpsertLinkedBankTransactionAsync(
            transaction,
            PosBlockedReleaseTypeCode,
            "Out",
            transaction.PosAccountId,
            transaction.GrossAmount ?? transaction.Amount,
            transaction.GrossAmount ?? transaction.Amount,
            null,
            transaction.NetAmount,
            CreateLinkedTransactionNo(transaction, "BLOCK"),
            transaction.Description);

        if (!blockedReleaseResult.TryGetData())
        {
            return blockedReleaseResult;
        }

        // When the commission is zero or null, no commission entry is written. Instead, the
        // commission type and its default description go to CancelLinkedBankTransactionAsync,
        // whose result is returned as is.
        if (transaction.CommissionAmount.GetValueOrDefault() <= 0)
        {
            return await CancelLinkedBankTransactionAsync(transaction, CommissionExpenseTypeCode, L["BankTransaction_PosCommissionDescription"]);
        }

        // Continuing the example, this makes a "Neutral" entry on the bank account for 20,
        // carrying gross 1000, commission 20 and net 980. An empty description falls back to the
        // localized commission text.
        var commissionResult = await UpsertLinkedBankTransactionAsync(
            transaction,
            CommissionExpenseTypeCode,
            "Neutral",
            transaction.BankAccountId,
            transaction.CommissionAmount,
            transaction.GrossAmount,
            transaction.CommissionAmount,
            transaction.NetAmount,
            CreateLinkedTransactionNo(transaction, "COM"),
            string.IsNullOrWhiteSpace(transaction.Description) ? L["BankTransaction_PosCommissionDescription"] : transaction.Description);

        if (!commissionResult.TryGetData())
        {
            return commissionResult;
        }

        return ServiceResponseBuilder.FromResult();
    }

    private async Task<ServiceResponse> CancelLinkedBankTransactionsAsync(BankTransactionEntity transaction)
    {
        // Children are found by the parent's Id plus the bank entity type name, so links to
        // customer or cash-desk rows with the same id are not matched.
        var transactions = await FindAsync(w =>
                                w.RelatedEntityId == transaction.Id &&
                                w.RelatedEntityType == nameof(BankTransactionEntity));

        foreach (var linkedTransaction in transactions)
        {
            // The loop stops at the first failed cancel, and children cancelled before it stay
            // cancelled, because nothing here undoes them.
            var cancelResult = await CancelAsync(linkedTransaction.Id, L["BankTransaction_LinkedTransactionCancelReason"]);
            if (!cancelResult.TryGetData())
            {
                return ServiceResponseBuilder.FromResult((ServiceResponse)cancelResult);
            }
        }

        return ServiceResponseBuilder.FromResult();
    }

    private async Task<ServiceResponse> ReverseLinkedBankTransactionsAsync(BankTransactionEntity transaction, string? cancelReason)
    {
        var transactions = await FindAsync(w =>
                                w.RelatedEntityId == transaction.Id &&
                                w.RelatedEntityType == nameof(BankTransactionEntity));

        foreach (var linkedTransaction in transactions)
        {
            // Each child is reversed with the parent's reason. As with cancelling, the loop stops
            // at the first failure and earlier reversals are left in place.
            var reverseResult = await ReverseAsync(linkedTransaction.Id, cancelReason);
            if (!reverseResult.TryGetData())
            {
                return ServiceResponseBuilder.FromResult((ServiceResponse)reverseResult);
            }
        }

        return ServiceResponseBuilder.FromResult();
    }
    #endregion
}
