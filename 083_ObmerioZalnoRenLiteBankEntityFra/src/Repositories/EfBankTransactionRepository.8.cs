/*
 * Checks a bank transaction against field rules and against its bank account's state, and returns
 * the first broken rule as a failed ServiceResponse with a localized message. Field checks run
 * first with no database access. Only when they pass does the method load the bank account through
 * EfBankAccountRepository. Rules tied to the transaction kind come last and depend on the
 * IsCurrentAccountTransaction, IsCashAccountTransaction and IsPosAccountTransaction predicates.
 */
namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories;

using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using System;
using System.Threading.Tasks;

public partial class EfBankTransactionRepository : ZalnoRenRepository<BankTransactionEntity, Guid>, IBankTransactionRepository
{
    /// <summary>
    /// Stops at the first failing rule, so a caller sees only one message even when several fields
    /// are wrong.
    /// </summary>
    private async Task<ServiceResponse> ValidateBankTransactionRulesAsync(BankTransactionEntity transaction)
    {
        if (transaction is null)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_CannotBeEmpty"]);
        }

        if (transaction.BankAccountId is null || transaction.BankAccountId == Guid.Empty)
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

        // Amount is mandatory and must be positive. The optional amounts below are checked only
        // when set, so a missing ExchangeRate passes while an ExchangeRate of 0 fails.
        if (transaction.Amount is null || transaction.Amount <= 0)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_AmountGreaterThanZero"]);
        }

        if (transaction.ExchangeRate is not null && transaction.ExchangeRate <= 0)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_ExchangeRateGreaterThanZero"]);
        }

        if (transaction.LocalAmount is not null && transaction.LocalAmount <= 0)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_LocalAmountGreaterThanZero"]);
        }

        if (transaction.GrossAmount is not null && transaction.GrossAmount <= 0)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_GrossAmountGreaterThanZero"]);
        }

        // Commission is the only amount that allows zero, so CommissionAmount 0 passes while
        // NetAmount 0 fails.
        if (transaction.CommissionAmount is not null && transaction.CommissionAmount < 0)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_CommissionAmountCannotBeNegative"]);
        }

        if (transaction.NetAmount is not null && transaction.NetAmount <= 0)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_NetAmountGreaterThanZero"]);
        }

        // Value cannot throw here because a null BankAccountId was rejected above.
        var bankAccountResponse = await EfBankAccountRepository.GetByIdAsync(transaction.BankAccountId.Value);

        // A failed lookup is passed back as its own response rather than as a not-found message.
        if (!bankAccountResponse.TryGetData(out var bankAccount))
        {
            return ServiceResponseBuilder.FromResult((ServiceResponse)bankAccountResponse);
        }

        // A successful lookup may still carry no account, which is reported as not found.
        if (bankAccount is null)
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_BankAccountNotFound"]);
        }

        // The comparison is exact and case-sensitive, so only the literal "Passive" blocks the
        // account.
        if (bankAccount.BankAccountStatu == "Passive")
        {
            return ServiceResponseBuilder.Failure(L["BankTransaction_PassiveBankAccountCannotBeUsed"]);
        }

        // The three kind checks are independent, so a transaction matching more than one must
        // carry every matching account id, and an empty Guid counts as missing.
        if (IsCurrentAccountTransaction(transaction))
        {
            if (transaction.CurrentAccountId is null || transaction.CurrentAccountId == Guid.Empty)
            {
                return ServiceResponseBuilder.Failure(L["BankTransaction_CurrentAccountRequired"]);
            }
        }

        if (IsCashAccountTransaction(transaction))
        {
            if (transaction.CashAccountId is null || transaction.CashAccountId == Guid.Empty)
            {
                return ServiceResponseBuilder.Failure(L["BankTransaction_CashAccountRequired"]);
            }
        }

        if (IsPosAccountTransaction(transaction))
        {
            if (transaction.PosAccountId is null || transaction.PosAccountId == Guid.Empty)
            {
                return ServiceResponseBuilder.Failure(L["BankTransaction_PosAccountRequired"]);
            }
        }

        // Success carries no data.
        return ServiceResponseBuilder.FromResult();
    }
}
