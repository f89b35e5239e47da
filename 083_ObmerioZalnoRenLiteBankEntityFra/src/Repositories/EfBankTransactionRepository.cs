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
    private const string PostedStatusCode = "Posted";
    private const string CancelledStatusCode = "Cancelled";
    private const string ReversedStatusCode = "Reversed";
    private const string PosCollectionTypeCode = "PosCollection";
    private const string PosBlockedReleaseTypeCode = "PosBlockedRelease";
    private const string CommissionExpenseTypeCode = "CommissionExpense";
    #endregion

    #region Services / Properties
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
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<BanksDbContext>>().CreateDbContext());
    }
    #endregion

    #region IRepository
    /// <summary>
    /// Banka hareketi ekler.
    /// </summary>
    public override async Task<ServiceResponse<BankTransactionEntity>> AddAsync(BankTransactionEntity entity, bool autoSave = true)
    {
        var validationResult = await ValidateTransactionAsync(entity);

        if (!validationResult.IsSuccess)
        {
            return validationResult.ToServiceResponse<BankTransactionEntity>();
        }

        return await base.AddAsync(entity, autoSave);
    }

    /// <summary>
    /// Banka hareketi günceller.
    /// </summary>
    public override async Task<ServiceResponse<BankTransactionEntity>> UpdateAsync(Guid id, BankTransactionEntity entity, bool autoSave = true)
    {
        var validationResult = await ValidateTransactionAsync(entity);

        if (!validationResult.IsSuccess)
        {
            return validationResult.ToServiceResponse<BankTransactionEntity>();
        }

        return await base.UpdateAsync(id, entity, autoSave);
    }

    /// <summary>
    /// Banka hareketi silinmeden önce bağlı cari/kasa hareketlerini temizler.
    /// </summary>
    public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
    {
        var transactionResult = await GetByIdAsync(id);
        if (!transactionResult.TryGetData(out var transaction))
        {
            return transactionResult.ToServiceResponse<bool>();
        }

        if (transaction is null)
        {
            return ServiceResponseBuilder.FromResult<bool>(ServiceFaultType.NotFound, L["BankTransaction_BankTransactionNotFound"]);
        }

        var cancelResult = await CancelRelatedTransactionAsync(transaction);
        if (!cancelResult.IsSuccess)
        {
            return cancelResult.ToServiceResponse<bool>();
        }

        return ServiceResponseBuilder.FromResult<bool>(true);
    }
    #endregion

    #region IBankTransactionRepository
    /// <summary>
    /// Banka hareketini mutabık olarak işaretler.
    /// </summary>
    public async Task<ServiceResponse<BankTransactionEntity>> MarkAsReconciledAsync(Guid id)
    {
        var transactionResult = await GetByIdAsync(id);
        if (!transactionResult.TryGetData(out var transaction))
        {
            return transactionResult;
        }

        if (transaction is null)
        {
            return ServiceResponseBuilder.FromResult<BankTransactionEntity>(ServiceFaultType.NotFound, L["BankTransaction_BankTransactionNotFound"]);
        }

        transaction.IsReconciled = true;
        transaction.ReconciledDate = DateTime.Now;

        return await UpdateAsync(id, transaction);
    }

    /// <summary>
    /// Banka hareketinin mutabakat bilgisini temizler.
    /// </summary>
    public async Task<ServiceResponse<BankTransactionEntity>> ClearReconciliationAsync(Guid id)
    {
        var transactionResult = await GetByIdAsync(id);
        if (!transactionResult.TryGetData(out var transaction))
        {
            return transactionResult;
        }

        if (transaction is null)
        {
            return ServiceResponseBuilder.FromResult<BankTransactionEntity>(ServiceFaultType.NotFound, L["BankTransaction_BankTransactionNotFound"]);
        }

        transaction.IsReconciled = false;
        transaction.ReconciledDate = null;

        return await UpdateAsync(id, transaction);
    }

    /// <summary>
    /// Banka hareketini iptal eder.
    /// </summary>
    public async Task<ServiceResponse<BankTransactionEntity>> CancelAsync(Guid id, string? cancelReason)
    {
        var transactionResult = await GetByIdAsync(id);
        if (!transactionResult.TryGetData(out var transaction))
        {
            return transactionResult;
        }

        if (transaction is null)
        {
            return ServiceResponseBuilder.FromResult<BankTransactionEntity>(ServiceFaultType.NotFound, L["BankTransaction_BankTransactionNotFound"]);
        }

        transaction.StatusCode = CancelledStatusCode;
        transaction.CancelledDate = DateTime.Now;
        transaction.CancelReason = cancelReason;

        var updateResult = await UpdateAsync(id, transaction);
        if (!updateResult.TryGetData(out _))
        {
            return updateResult;
        }

        var cancelRelatedResult = await CancelRelatedTransactionAsync(transaction);
        if (!cancelRelatedResult.IsSuccess)
        {
            return cancelRelatedResult.ToServiceResponse<BankTransactionEntity>();
        }

        return updateResult;
    }

    /// <summary>
    /// Banka hareketini ters kayıt ile tersine çevirir.
    /// </summary>
    public async Task<ServiceResponse<BankTransactionEntity>> ReverseAsync(Guid id, string? cancelReason)
    {
        var transactionResult = await GetByIdAsync(id);
        if (!transactionResult.TryGetData(out var transaction))
        {
            return transactionResult;
        }

        if (transaction is null)
        {
            return ServiceResponseBuilder.FromResult<BankTransactionEntity>(ServiceFaultType.NotFound, L["BankTransaction_BankTransactionNotFound"]);
        }

        // This value is never read again. The original row stays in place and only its status is
        // switched to Reversed.
        var originalStatus = transaction.StatusCode;
        // The status is saved before the reverse row is written. If a later step fails, the
        // original already shows Reversed while the counter entry or ledger reversal may be
        // missing.
        transaction.StatusCode = ReversedStatusCode;
        transaction.CancelledDate = DateTime.Now;
        transaction.CancelReason = cancelReason;

        var updateResult = await UpdateAsync(id, transaction);
        if (!updateResult.TryGetData(out _))
        {
            return updateResult;
        }

        // The counter entry copies the amounts unchanged and flips only the direction. "In"
        // becomes "Out", "Out" becomes "In", and any other code becomes "Neutral". It is written
        // with the Reversed status, so the linked-entry upsert, which only acts on Posted, skips
        // it.
        var reverseTransaction = new BankTransactionEntity
        {
            BankAccountId = transaction.BankAccountId,
            TransactionNo = string.IsNullOrWhiteSpace(transaction.TransactionNo) ? null : $"{transaction.TransactionNo}-REV",
            DocumentNo = string.IsNullOrWhiteSpace(transaction.DocumentNo) ? null : $"{transaction.DocumentNo}-REV",
            BankTransactionDate = DateTime.Now,
            ValueDate = DateTime.Now,
            TransactionTypeCode = transaction.TransactionTypeCode,
            DirectionCode = transaction.DirectionCode == "In" ? "Out" : transaction.DirectionCode == "Out" ? "In" : "Neutral",
            CurrencyId = transaction.CurrencyId,
            ExchangeRate = transaction.ExchangeRate,
            Amount = transaction.Amount,
            LocalAmount = transaction.LocalAmount,
            GrossAmount = transaction.GrossAmount,
            CommissionAmount = transaction.CommissionAmount,
            NetAmount = transaction.NetAmount,
            BalanceAfter = transaction.BalanceAfter,
            StatusCode = ReversedStatusCode,
            Description = string.IsNullOrWhiteSpace(cancelReason) ? transaction.Description : $"{transaction.Description} / {cancelReason}",
            RelatedEntityId = transaction.RelatedEntityId,
            RelatedEntityType = transaction.RelatedEntityType,
            FinanceAccountId = transaction.FinanceAccountId,
            StoreId = transaction.StoreId,
            IsReconciled = transaction.IsReconciled,
            ReconciledDate = transaction.ReconciledDate
        };

        // AddAsync validates the copy like any other entry, so it needs the same positive amounts.
        // CurrentAccountId, CashAccountId and PosAccountId are not copied.
        var reverseResult = await AddAsync(reverseTransaction);
        if (!reverseResult.IsSuccess)
        {
            return reverseResult;
        }

        // Ledger reversal receives the original entry, not the counter entry. Its account
        // references decide which ledger gets the reversing row.
        var relatedReverseResult = await ReverseRelatedTransactionAsync(transaction, reverseTransaction, cancelReason);
        if (!relatedReverseResult.IsSuccess)
        {
            return relatedReverseResult.ToServiceResponse<BankTransactionEntity>();
        }

        // The caller gets the updated original, not the new counter entry.
        return updateResult;
    }

    /// <summary>
    /// Banka hareketlerini list page tarafından kullanılan detay ekranı sonucuyla getirir.
    /// </summary>
    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        // All non-deleted rows are loaded and sorted in memory, newest banking date first. Rows
        // that share a date are ordered by creation time, newest first. Filtering and paging
        // happen only after this, so the cost grows with the table size.
        var data = await FindAsync(w => !w.IsDeleted);
        data = data.OrderByDescending(w => w.BankTransactionDate)
                   .ThenByDescending(w => w.CreatedDate)
                   .ToList();

        // This is a flat projection for the grid. Each Get*String field is null when its source
        // holds the type's default value, so a zero amount or an unset date shows as blank rather
        // than "0" or a minimum date.
        var selector = data.Select(w => new
        {
            w.Id,
            w.BankAccountId,
            BankAccountName = w.BankAccount?.BankAccountName,
            w.TransactionNo,
            w.DocumentNo,
            w.BankTransactionDate,
            w.ValueDate,
            w.TransactionTypeCode,
            TransactionTypeName = w.TransactionType?.Name,
            w.DirectionCode,
            DirectionName = w.Direction?.Name,
            w.CurrencyId,
            CurrencyName = w.Currency?.Name,
            w.ExchangeRate,
            w.Amount,
            w.LocalAmount,
            w.GrossAmount,
            w.CommissionAmount,
            w.NetAmount,
            w.BalanceAfter,
            w.StatusCode,
            StatusName = w.Status?.Name,
            w.Description,
            w.RelatedEntityId,
            w.RelatedEntityType,
            w.FinanceAccountId,
            FinanceAccountName = w.FinanceAccount?.Name,
            w.StoreId,
            w.IsReconciled,
            w.ReconciledDate,
            w.CancelledDate,
            w.CancelReason,
            GetBankTransactionDateString = w.BankTransactionDate == default ? null : w.BankTransactionDate.ToDateString(),
            GetValueDateString = w.ValueDate == default ? null : w.ValueDate!.ToDateString(),
            GetReconciledDateString = w.ReconciledDate == default ? null : w.ReconciledDate!.ToDateString(),
            GetAmountString = w.Amount == default ? null : w.Amount!.ToMoneyString(),
            GetLocalAmountString = w.LocalAmount == default ? null : w.LocalAmount!.ToMoneyString(),
            GetGrossAmountString = w.GrossAmount == default ? null : w.GrossAmount!.ToMoneyString(),
            GetCommissionAmountString = w.CommissionAmount == default ? null : w.CommissionAmount!.ToMoneyString(),
            GetNetAmountString = w.NetAmount == default ? null : w.NetAmount!.ToMoneyString(),
            GetBalanceAfterString = w.BalanceAfter == default ? null : w.BalanceAfter!.ToMoneyString(),
            GetCreatedDateString = w.CreatedDate.ToDateString()
        });

        // Total counts every non-deleted row, before the request's filters are applied.
        return new DataSourceResult
        {
            Data = selector.ApplyDataSourceRequest(dataSourceRequest),
            Total = selector.Count()
        }.ToServiceResponse();
    }
    #endregion

    #region Private
    /// <summary>
    /// Checks run in a fixed order, and the first one that fails is returned. A null Amount is
    /// rejected. The other amounts are only rejected when they have a value that is zero or
    /// negative, since a null comparison is false. Commission may be exactly zero.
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

        // The account lookup runs only after all field checks pass, so a malformed entry never
        // touches the account repository.
        var bankAccountResult = await EfBankAccountRepository.GetByIdAsync(transaction.BankAccountId.Value);
        if (!bankAccountResult.TryGetData(out var bankAccount))
        {
            return ServiceResponseBuilder.FromResult(bankAccountResult);
        }

        if (bankAccount is null)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_BankAccountNotFound"]);
        }

        // Passive accounts refuse new entries and updates alike. Because cancel, reverse and
        // reconcile all save through UpdateAsync, they also fail on a passive account.
        if (bankAccount.BankAccountStatu == "Passive")
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_PassiveBankAccountCannotBeUsed"]);
        }

        // Which reference id is required depends on the entry's classification helpers. Each
        // required id must be a real Guid, not null and not empty.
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
    /// entries. Each step saves the entry again and can overwrite RelatedEntityId. When an account
    /// has both a customer and a case, only the last link written survives.
    /// </summary>
    private async Task<ServiceResponse> UpsertRelatedTransactionAsync(BankTransactionEntity transaction)
    {
        var customerTransactionResult = await UpsertCustomerTransactionAsync(transaction);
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

    /// <summary>
    /// The customer id comes first from the bank account's CurrentAccountId and falls back to the
    /// entry's own. With neither set, nothing is mirrored.
    /// </summary>
    private async Task<ServiceResponse> UpsertCustomerTransactionAsync(BankTransactionEntity transaction)
    {
        var customerId = transaction.BankAccount?.CurrentAccountId ?? transaction.CurrentAccountId;
        if (customerId == null || customerId == Guid.Empty)
        {
            return ServiceResponseBuilder.FromResult();
        }

        var customerTransaction = new CustomerTransactionEntity
        {
            Id = transaction.RelatedEntityType == "CustomerTransactionEntity" ? transaction.RelatedEntityId : null,
            TransactionNo = transaction.TransactionNo,
            TransactionDate = transaction.BankTransactionDate,
            Amount = transaction.NetAmount,
            CreditAmount = transaction.DirectionCode == "In" ? transaction.NetAmount : 0,
            DebitAmount = transaction.DirectionCode == "Out" ? transaction.NetAmount : 0,
            CurrencyId = transaction.CurrencyId,
            ExchangeRate = transaction.ExchangeRate,
            CustomerTransactionTypeCode = transaction.TransactionTypeCode,
            CustomerTransactionStatuCode = transaction.StatusCode,
            CustomerId = customerId,
            RelatedType = transaction.TransactionType?.SearchKey,
            RelatedEntityId = transaction.Id,
            StoreId = transaction.StoreId,
            Description = transaction.Description,
            CancelReason = transaction.CancelReason
        };

        var entityResult = transaction.RelatedEntityType == "CustomerTransactionEntity" && transaction.RelatedEntityId.HasValue
            ? await EfCustomerTransactionRepository.UpdateAsync(transaction.RelatedEntityId.Value, customerTransaction)
            : await EfCustomerTransactionRepository.AddAsync(customerTransaction);

        if (!entityResult.TryGetData(out var savedTransaction))
        {
            return entityResult;
        }

        // The link is stored back on the bank entry. Its RelatedEntityType then names this ledger,
        // which CancelRelatedTransactionAsync relies on later.
        transaction.RelatedEntityId = savedTransaction?.Id;
        transaction.RelatedEntityType = nameof(CustomerTransactionEntity);

        var updateResult = await UpdateAsync(transaction.Id, transaction);
        return updateResult.ToServiceResponse();
    }

    private async Task<ServiceResponse> UpsertCaseTransactionAsync(BankTransactionEntity transaction)
    {
        // The case comes from the bank account first and falls back to the entry's cash account.
        var caseId = transaction.BankAccount?.CaseId ?? transaction.CashAccount?.CaseId;
        if (caseId == null || caseId == Guid.Empty)
        {
            return ServiceResponseBuilder.FromResult();
        }

        var caseTransaction = new CaseTransactionEntity
        {
            Id = transaction.RelatedEntityType == "CaseTransactionEntity" ? transaction.RelatedEntityId : null,
            CaseNo = transaction.TransactionNo,
            TransactionDate = transaction.BankTransactionDate,
            Amount = transaction.NetAmount,
            CreditAmount = transaction.DirectionCode == "In" ? transaction.NetAmount : 0,
            DebitAmount = transaction.DirectionCode == "Out" ? transaction.NetAmount : 0,
            CurrencyId = transaction.CurrencyId,
            ExchangeRate = transaction.ExchangeRate,
            CaseTransactionTypeCode = transaction.TransactionTypeCode,
            CaseTransactionStatuCode = transaction.StatusCode,
            CaseId = caseId,
            FinanceAccountId = transaction.FinanceAccountId,
            IsReconciled = transaction.IsReconciled,
            ReconciledDate = transaction.ReconciledDate,
            RelatedType = transaction.TransactionType?.SearchKey,
            RelatedEntityId = transaction.Id,
            StoreId = transaction.StoreId,
            Description = transaction.Description,
            CancelReason = transaction.CancelReason
        };

        var entityResult = transaction.RelatedEntityType == "CaseTransactionEntity" && transaction.RelatedEntityId.HasValue
            ? await EfCaseTransactionRepository.UpdateAsync(transaction.RelatedEntityId.Value, caseTransaction)
            : await EfCaseTransactionRepository.AddAsync(caseTransaction);

        if (!entityResult.TryGetData(out var savedTransaction))
        {
            return entityResult;
        }

        transaction.RelatedEntityId = savedTransaction?.Id;
        transaction.RelatedEntityType = nameof(CaseTransactionEntity);

        var updateResult = await UpdateAsync(transaction.Id, transaction);
        return updateResult.ToServiceResponse();
    }

    /// <summary>
    /// The linked ledger row is deleted rather than cancelled. Child bank entries that point at
    /// this one are then cancelled.
    /// </summary>
    private async Task<ServiceResponse> CancelRelatedTransactionAsync(BankTransactionEntity transaction)
    {
        if (transaction.RelatedEntityId == null || string.IsNullOrWhiteSpace(transaction.RelatedEntityType))
        {
            return ServiceResponseBuilder.FromResult();
        }

        // A RelatedEntityType of any other value deletes nothing, but the child bank entries are
        // still cancelled.
        if (transaction.RelatedEntityType == nameof(CustomerTransactionEntity))
        {
            var deleteResult = await EfCustomerTransactionRepository.DeleteAsync(transaction.RelatedEntityId.Value, true);
            if (!deleteResult.TryGetData())
            {
                return ServiceResponseBuilder.FromResult(deleteResult);
            }
        }
        else if (transaction.RelatedEntityType == nameof(CaseTransactionEntity))
        {
            var deleteResult = await EfCaseTransactionRepository.DeleteAsync(transaction.RelatedEntityId.Value, true);
            if (!deleteResult.TryGetData())
            {
                return ServiceResponseBuilder.FromResult(deleteResult);
            }
        }

        // Each linked entry goes through CancelAsync, which cancels its own children. Cancellation
        // therefore cascades down the whole chain.
        var linkedCancelResult = await CancelLinkedBankTransactionsAsync(transaction);
        if (!linkedCancelResult.TryGetData())
        {
            return linkedCancelResult;
        }

        return ServiceResponseBuilder.FromResult();
    }

    /// <summary>
    /// Only the first matching classification is reversed. An entry that counts as both a customer
    /// and a cash-desk entry reverses only the customer side.
    /// </summary>
    private async Task<ServiceResponse> ReverseRelatedTransactionAsync(BankTransactionEntity transaction, BankTransactionEntity reverseTransaction, string? cancelReason)
    {
        if (IsCurrentAccountTransaction(transaction))
        {
            return await ReverseCustomerTransactionAsync(transaction, reverseTransaction, cancelReason);
        }

        if (IsCashAccountTransaction(transaction))
        {
            return await ReverseCaseTransactionAsync(transaction, reverseTransaction, cancelReason);
        }

        if (IsPosAccountTransaction(transaction))
        {
            return await ReverseLinkedBankTransactionsAsync(transaction, cancelReason);
        }

        return ServiceResponseBuilder.FromResult();
    }

    /// <summary>
    /// This runs only for POS blocked-release entries in Posted status that are not themselves
    /// linked children, which stops the chain from recursing. For a gross of 1000, a commission of
    /// 20 and a net of 980, it writes an "Out" release of 1000 on the POS account and a "Neutral"
    /// commission entry of 20 on the bank account.
    /// </summary>
    private async Task<ServiceResponse> UpsertPosBlockedReleaseTransactionsAsync(BankTransactionEntity transaction)
    {
        if (!IsPosBlockedReleaseTransaction(transaction))
        {
            return ServiceResponseBuilder.FromResult();
        }

        if (transaction.StatusCode != PostedStatusCode)
        {
            return ServiceResponseBuilder.FromResult();
        }

        if (IsLinkedBankTransaction(transaction))
        {
            return ServiceResponseBuilder.FromResult();
        }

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

        // When there is no commission, any earlier commission child is cancelled, so re-saving
        // with the commission set to 0 removes it. The commission description text is passed as
        // the cancel reason.
        if (transaction.CommissionAmount.GetValueOrDefault() <= 0)
        {
            return await CancelLinkedBankTransactionAsync(transaction, CommissionExpenseTypeCode, L["BankTransaction_PosCommissionDescription"]);
        }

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

    /// <summary>
    /// Missing linked entries count as success. A "not found" failure, recognised by its fault type
    /// or its localized message, is treated the same way.
    /// </summary>
    private async Task<ServiceResponse> CancelLinkedBankTransactionAsync(BankTransactionEntity transaction, string transactionTypeCode, string? cancelReason)
    {
        var linkedResult = await FindLinkedBankTransactionAsync(transaction.Id, transactionTypeCode);
        if (!linkedResult.TryGetData(out var linkedTransaction))
        {
            if (linkedResult.IsSuccess ||
                linkedResult.ResultType == ServiceFaultType.NotFound ||
                linkedResult.Message == L["BankTransaction_BankTransactionNotFound"])
            {
                return ServiceResponseBuilder.FromResult();
            }

            return linkedResult.ToServiceResponse();
        }

        if (linkedTransaction is null)
        {
            return ServiceResponseBuilder.FromResult();
        }

        var cancelResult = await CancelAsync(linkedTransaction.Id, cancelReason);
        return cancelResult.ToServiceResponse();
    }

    private async Task<ServiceResponse> UpsertLinkedBankTransactionAsync(
        BankTransactionEntity source,
        string transactionTypeCode,
        string directionCode,
        Guid? bankAccountId,
        decimal? amount,
        decimal? grossAmount,
        decimal? commissionAmount,
        decimal? netAmount,
        string? transactionNo,
        string? description)
    {
        // A "not found" result falls through to create a new entry. Any other failure stops here.
        var linkedResult = await FindLinkedBankTransactionAsync(source.Id, transactionTypeCode);
        if (!linkedResult.TryGetData(out var linkedTransaction))
        {
            if (!linkedResult.IsSuccess &&
                linkedResult.ResultType != ServiceFaultType.NotFound &&
                linkedResult.Message != L["BankTransaction_BankTransactionNotFound"])
            {
                return linkedResult.ToServiceResponse();
            }
        }

        var linked = linkedTransaction ?? new BankTransactionEntity();
        // For a new entry the Id stays Guid.Empty, and the base AddAsync is expected to assign the
        // key.
        linked.Id = linkedTransaction?.Id ?? Guid.Empty;
        linked.BankAccountId = bankAccountId;
        linked.TransactionNo = transactionNo;
        linked.DocumentNo = source.DocumentNo;
        linked.BankTransactionDate = source.BankTransactionDate;
        linked.ValueDate = source.ValueDate;
        linked.TransactionTypeCode = transactionTypeCode;
        linked.DirectionCode = directionCode;
        linked.CurrencyId = source.CurrencyId;
        linked.ExchangeRate = source.ExchangeRate;
        linked.Amount = amount;
        // LocalAmount is set to the same value as amount, with no exchange-rate conversion.
        linked.LocalAmount = amount;
        linked.GrossAmount = grossAmount;
        linked.CommissionAmount = commissionAmount;
        linked.NetAmount = netAmount;
        linked.StatusCode = source.StatusCode;
        linked.Description = description;
        // The link back to the source uses RelatedEntityType set to BankTransactionEntity. All of
        // the Find queries below depend on this pair.
        linked.RelatedEntityId = source.Id;
        linked.RelatedEntityType = nameof(BankTransactionEntity);
        linked.FinanceAccountId = source.FinanceAccountId;
        linked.StoreId = source.StoreId;

        if (linkedTransaction is null)
        {
            return (await AddAsync(linked)).ToServiceResponse();
        }

        return (await UpdateAsync(linked.Id, linked)).ToServiceResponse();
    }

    private async Task<ServiceResponse<BankTransactionEntity?>> FindLinkedBankTransactionAsync(Guid sourceTransactionId, string transactionTypeCode)
    {
        var transactions = await FindAsync(w =>
                                w.TransactionTypeCode == transactionTypeCode &&
                                w.RelatedEntityId == sourceTransactionId &&
                                w.RelatedEntityType == nameof(BankTransactionEntity) &&
                                !w.IsDeleted);

        // Only the first match is used. If duplicates exist for the same source and type, the rest
        // are left unchanged.
        return ServiceResponseBuilder.FromResult(transactions.FirstOrDefault());
    }

    private async Task<ServiceResponse> CancelLinkedBankTransactionsAsync(BankTransactionEntity transaction)
    {
        var transactions = await FindAsync(w =>
                                w.RelatedEntityId == transaction.Id &&
                                w.RelatedEntityType == nameof(BankTransactionEntity) &&
                                !w.IsDeleted);

        foreach (var linkedTransaction in transactions)
        {
            var cancelResult = await CancelAsync(linkedTransaction.Id, L["BankTransaction_LinkedTransactionCancelReason"]);
            if (!cancelResult.TryGetData())
            {
                return cancelResult.ToServiceResponse();
            }
        }

        return ServiceResponseBuilder.FromResult();
    }

    /// <summary>
    /// Each child is reversed through ReverseAsync, which reverses that child's own descendants in
    /// turn.
    /// </summary>
    private async Task<ServiceResponse> ReverseLinkedBankTransactionsAsync(BankTransactionEntity transaction, string? cancelReason)
    {
        var transactions = await FindAsync(w =>
                                w.RelatedEntityId == transaction.Id &&
                                w.RelatedEntityType == nameof(BankTransactionEntity) &&
                                !w.IsDeleted);

        foreach (var linkedTransaction in transactions)
        {
            var reverseResult = await ReverseAsync(linkedTransaction.Id, cancelReason);
            if (!reverseResult.TryGetData())
            {
                return reverseResult.ToServiceResponse();
            }
        }

        return ServiceResponseBuilder.FromResult();
    }

    private async Task<ServiceResponse> ReverseCustomerTransactionAsync(BankTransactionEntity transaction, BankTransactionEntity reverseTransaction, string? cancelReason)
    {
        var customerId = transaction.BankAccount?.CurrentAccountId ?? transaction.CurrentAccountId;
        // When NetAmount is null, the reversal row is skipped.
        if (customerId == null || customerId == Guid.Empty || transaction.NetAmount == null)
        {
            return ServiceResponseBuilder.FromResult();
        }

        var customerTransaction = new CustomerTransactionEntity
        {
            TransactionNo = reverseTransaction.TransactionNo,
            DocumentNo = reverseTransaction.DocumentNo,
            TransactionDate = reverseTransaction.BankTransactionDate,
            Date = reverseTransaction.BankTransactionDate,
            Amount = transaction.NetAmount,
            CreditAmount = transaction.DirectionCode == "In" ? 0 : transaction.NetAmount,
            DebitAmount = transaction.DirectionCode == "In" ? transaction.NetAmount : 0,
            CurrencyId = reverseTransaction.CurrencyId,
            ExchangeRate = reverseTransaction.ExchangeRate,
            CustomerTransactionTypeCode = reverseTransaction.TransactionTypeCode,
            CustomerTransactionStatuCode = ReversedStatusCode,
            CustomerId = customerId,
            RelatedType = reverseTransaction.TransactionType?.SearchKey,
            RelatedEntityId = reverseTransaction.Id,
            RelatedEntityType = nameof(BankTransactionEntity),
            StoreId = reverseTransaction.StoreId,
            CompanyId = transaction.BankAccount?.Case?.CompanyId,
            IsReconciled = true,
            Description = reverseTransaction.Description,
            CancelReason = cancelReason,
            IsDeleted = false
        };

        var addResult = await EfCustomerTransactionRepository.AddAsync(customerTransaction);
        return addResult.ToServiceResponse();
    }
    #endregion
}
