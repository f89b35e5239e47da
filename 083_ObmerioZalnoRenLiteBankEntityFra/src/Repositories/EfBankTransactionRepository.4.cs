/*
 * Builds a ledger-style list of bank transactions with a running balance per account, marks a
 * posted transaction as reconciled, and deletes a transaction only after status and link checks.
 * The detail list reads every transaction and looks up each referenced bank account's opening
 * balance. It then walks each account's transactions in date-then-Id order, so every row carries
 * the balance after that transaction. Reconciliation and deletion both load the entity by id
 * first, and stop with a failure response on a failed read, a null entity or a disallowed status
 * before calling the base update or delete.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Bank.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories
{
    public partial class EfBankTransactionRepository : ZalnoRenRepository<BankTransactionEntity, Guid>, IBankTransactionRepository
    {
        /// <summary>
        /// Balances must be computed over the full transaction set, so the request's filtering,
        /// sorting and paging are applied only at the end, in memory.
        /// </summary>
        public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
        {
            // Reads every transaction unfiltered; a failed read is returned as-is with null data.
            var listResult = await ReadAllAsync();
            if (!listResult.TryGetData(out var allTransactions))
                return ServiceResponseBuilder.FromResult<DataSourceResult>(listResult, null);

            // Distinct ids mean each bank account is fetched once, however many transactions
            // reference it.
            var bankAccountIds = allTransactions
                .Where(w => w.BankAccountId.HasValue)
                .Select(s => s.BankAccountId!.Value)
                .Distinct()
                .ToList();

            var bankAccountBalances = new Dictionary<Guid, decimal>();

            foreach (var bankAccountId in bankAccountIds)
            {
                // Any failed account lookup aborts the whole list with that failure.
                var bankAccountResult = await EfBankAccountRepository.ReadByIdAsync(bankAccountId);
                if (!bankAccountResult.TryGetData(out var bankAccount))
                    return ServiceResponseBuilder.FromResult<DataSourceResult>(bankAccountResult, null);

                // A successful lookup that yields no account starts that account's balance at
                // zero.
                bankAccountBalances[bankAccountId] = bankAccount?.OpeningBalance ?? 0m;
            }

            var transactions = new List<ListOfBankTransaction>();

            // Ordering before grouping fixes the order inside each group, because LINQ GroupBy
            // keeps source order within groups. The Id tie-break makes same-date balances
            // deterministic. Transactions without an account form their own group, keyed null.
            var groupedTransactions = allTransactions
                .OrderBy(o => o.TransactionDate)
                .ThenBy(o => o.Id)
                .GroupBy(g => g.BankAccountId);

            foreach (var group in groupedTransactions)
            {
                // The null-account group, or an account missing from the dictionary, starts at
                // zero.
                var runningBalance = group.Key.HasValue && bankAccountBalances.TryGetValue(group.Key.Value, out var balance)
                    ? balance
                    : 0m;

                foreach (var item in group)
                {
                    // Non-posted rows get zero input and output, so they appear in the list but
                    // leave the balance unchanged. Example: opening balance 1000, posted In of 200
                    // gives 1200, draft Out of 50 stays at 1200, posted Out of 300 gives 900.
                    var bankInput = item.StatusCode == PostedStatusCode && item.DirectionCode == "In"
                        ? item.Amount ?? 0m
                        : 0m;

                    var bankOutput = item.StatusCode == PostedStatusCode && item.DirectionCode == "Out"
                        ? item.Amount ?? 0m
                        : 0m;

                    runningBalance += bankInput - bankOutput;

                    transactions.Add(new ListOfBankTransaction
                    {
                        Id = item.Id,

                        BankAccountId = item.BankAccountId,

                        TransactionNo = item.TransactionNo,
                        TransactionTypeCode = item.TransactionTypeCode,
                        DirectionCode = item.DirectionCode,
                        StatusCode = item.StatusCode,

                        TransactionDate = item.TransactionDate,
                        ValueDate = item.ValueDate,

                        Amount = item.Amount,
                        CurrencyType = item.CurrencyType,
                        ExchangeRate = item.ExchangeRate,
                        LocalAmount = item.LocalAmount,
                        GrossAmount = item.GrossAmount,
                        CommissionAmount = item.CommissionAmount,
                        NetAmount = item.NetAmount,

                        CurrentAccountId = item.CurrentAccountId,
                        CashAccountId = item.CashAccountId,
                        PosAccountId = item.PosAccountId,

                        ValuableDocumentId = item.ValuableDocumentId,

                        ReconciliationStatusCode = item.ReconciliationStatusCode,
                        ReconciliationDate = item.ReconciliationDate,
                        StatementReferenceNo = item.StatementReferenceNo,

                        Description = item.Description,

                        RelatedEntityType = item.RelatedEntityType,
                        RelatedEntityId = item.RelatedEntityId,

                        CancelReason = item.CancelReason,

                        CreatedByUserId = item.CreatedByUserId,
                        CreatedDate = item.CreatedDate,
                        UpdatedDate = item.UpdatedDate,

                        BankInput = bankInput,
                        BankOutput = bankOutput,
                        BankBalance = runningBalance
                    });
                }
            }

            // Rows filtered or paged out still affect the balances shown on the remaining rows.
            // Groups appear in the order of their first transaction by date.
            return ServiceResponseBuilder.FromResult(listResult, await transactions.ToDataSourceResultAsync(dataSourceRequest));
        }

        public async Task<ServiceResponse<BankTransactionEntity>> MarkAsReconciledAsync(Guid id)
        {
            try
            {
                // Everything, including the lookup, runs inside the try so exceptions become a
                // failure response.
                var getResponse = await GetByIdAsync(id);

                if (!getResponse.TryGetData(out var entity))
                    return ServiceResponseBuilder.FromResult<BankTransactionEntity>(getResponse, null);

                // A read can succeed yet return no entity, which is reported as not found.
                if (entity == null)
                    return ServiceResponseBuilder.Failure<BankTransactionEntity>(
                        L["BankTransaction_NotFound"]);

                // Only posted transactions can be reconciled; any other status is refused without
                // changes.
                if (entity.StatusCode != PostedStatusCode)
                    return ServiceResponseBuilder.Failure<BankTransactionEntity>(
                        L["BankTransaction_OnlyPostedCanBeReconciled"]);

                entity.ReconciliationStatusCode = "Reconciled";
                entity.ReconciliationDate = DateTime.Now;

                // When no statement reference was recorded, the transaction number is used
                // instead, and an existing reference is kept.
                if (string.IsNullOrWhiteSpace(entity.StatementReferenceNo))
                    entity.StatementReferenceNo = entity.TransactionNo;

                entity.UpdatedDate = DateTime.Now;

                return await UpdateAsync(entity.Id, entity, true);
            }
            catch (Exception ex)
            {
                // Unlike the delete method, this method turns exceptions into a response instead
                // of propagating them.
                return ServiceResponseBuilder.FromException<BankTransactionEntity>(ex);
            }
        }

        public async Task<ServiceResponse<bool>> DeleteWithValidationAsync(Guid id)
        {
            // There is no try/catch here, so exceptions from the read or delete reach the caller.
            var getResponse = await GetByIdAsync(id);

            if (!getResponse.TryGetData(out var entity))
                return ServiceResponseBuilder.FromResult<bool>(getResponse, false);

            if (entity == null)
                return ServiceResponseBuilder.Failure<bool>(L["BankTransaction_NotFound"]);

            // Posted and finalized transactions are financial records and are never deleted.
            if (entity.StatusCode == PostedStatusCode ||
                IsFinalizedStatus(entity.StatusCode))
            {
                return ServiceResponseBuilder.Failure<bool>(L["BankTransaction_FinancialTransactionCannotBeDeleted"]);
            }

            // A linked transaction can be deleted only when it is a draft transfer link; other
            // links block deletion.
            if (IsLinkedTransaction(entity) && !IsDraftTransferLinkedTransaction(entity))
            {
                return ServiceResponseBuilder.Failure<bool>(L["BankTransaction_LinkedTransactionCannotBeDeleted"]);
            }

            return await DeleteAsync(id);
        }
    }
}
