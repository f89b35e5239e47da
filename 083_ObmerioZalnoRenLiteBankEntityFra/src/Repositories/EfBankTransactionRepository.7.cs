/*
 * Keeps bank transactions in step with the records linked to them.
 * SyncCurrentAccountTransactionAsync mirrors a posted current-account bank transaction into a
 * customer transaction, adding or updating it, and then writes the link onto the bank transaction
 * it was given. EnsurePosBlockedReleaseTransactionAsync turns a posted POS blocked-release
 * transaction into child bank transactions: an outgoing release from the POS account, plus a
 * commission expense that is either upserted or cancelled. Each child goes through
 * UpsertLinkedBankTransactionAsync, which looks it up by source Id and type code, refuses to
 * change finalized children, and otherwise adds or overwrites it. Every step returns the first
 * failing response unchanged.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories
{
    // Bölüm 1 - Banka hareketi module özel repository sınıfı
    public partial class EfBankTransactionRepository :
        ZalnoRenRepository<BankTransactionEntity, Guid>,
        IBankTransactionRepository
    {
        // Bölüm 2 - banka tahsilat/ödeme hareketi sonrası cari hareketini oluşturup bağlantıyı kuruyoruz
        public async Task<ServiceResponse> SyncCurrentAccountTransactionAsync(
            BankTransactionEntity transaction)
        {
            // Transactions that are not current-account transactions, or are not posted, return
            // success with no change, so drafts never create a customer entry.
            if (!IsCurrentAccountTransaction(transaction))
                return ServiceResponseBuilder.FromResult();

            if (transaction.StatusCode != PostedStatusCode)
                return ServiceResponseBuilder.FromResult();

            CustomerTransactionEntity? customerTransaction = null;

            // Reusing the customer transaction that is already linked lets a repeated sync update
            // it instead of adding a second one. A failed lookup is returned as the result.
            if (transaction.RelatedEntityType == nameof(CustomerTransactionEntity) &&
                transaction.RelatedEntityId is not null)
            {
                ServiceResponse<CustomerTransactionEntity> existingCustomerTransactionResult =
                    await EfCustomerTransactionRepository.GetByIdAsync(transaction.RelatedEntityId.Value);

                if (existingCustomerTransactionResult.TryGetData(out customerTransaction) == false)
                    return ServiceResponseBuilder.FromResult((ServiceResponse)existingCustomerTransactionResult);
            }

            // Only the type code "CurrentCollection" counts as receivable, compared
            // case-insensitively. Every other type code is treated as debt.
            bool isReceivable = string.Equals(
                transaction.TransactionTypeCode,
                "CurrentCollection",
                StringComparison.OrdinalIgnoreCase);

            // With no existing link, a new entity with an empty Id is created, and that empty Id
            // selects AddAsync below.
            customerTransaction ??= new CustomerTransactionEntity();

            customerTransaction.CustomerId = transaction.CurrentAccountId;
            customerTransaction.TransactionType = isReceivable ? "Receivable" : "Debt";
            // A blank TransactionNo falls back to "Banka" followed by the bank transaction Id.
            customerTransaction.DocumentNumber = string.IsNullOrWhiteSpace(transaction.TransactionNo)
                ? $"Banka{transaction.Id}"
                : transaction.TransactionNo;
            customerTransaction.DocumentDate = transaction.TransactionDate;
            // The amount lands on exactly one side. A collection of 500 gives Receivable 500 and
            // Debt 0, and any other type gives Debt 500 and Receivable 0.
            customerTransaction.Debt = isReceivable ? 0 : transaction.Amount;
            customerTransaction.Receivable = isReceivable ? transaction.Amount : 0;
            customerTransaction.Remark = transaction.Description;
            // ReceiptId always carries the bank transaction Id, even when DocumentNumber uses
            // TransactionNo.
            customerTransaction.ReceiptId = $"Banka{transaction.Id}";

            ServiceResponse<CustomerTransactionEntity> syncResult =
                customerTransaction.Id != Guid.Empty
                    ? await EfCustomerTransactionRepository.UpdateAsync(
                        customerTransaction.Id,
                        customerTransaction,
                        true)
                    : await EfCustomerTransactionRepository.AddAsync(customerTransaction, true);

            // A success that carries null data is also treated as failure, and in that case the
            // bank transaction's link is left as it was.
            if (syncResult.TryGetData(out CustomerTransactionEntity? syncedCustomerTransaction) == false ||
                syncedCustomerTransaction is null)
            {
                return ServiceResponseBuilder.FromResult((ServiceResponse)syncResult);
            }

            // The link is only set on the passed entity; nothing here saves the bank transaction.
            transaction.RelatedEntityType = nameof(CustomerTransactionEntity);
            transaction.RelatedEntityId = syncedCustomerTransaction.Id;

            return ServiceResponseBuilder.FromResult();
        }

        // Bölüm 3 - kaynak harekete bağlı banka hareketini oluşturur ya da günceller
        private async Task<ServiceResponse> UpsertLinkedBankTransactionAsync(
            BankTransactionEntity source,
            string transactionTypeCode,
            string directionCode,
            Guid? bankAccountId,
            decimal? amount,
            decimal? grossAmount,
            decimal? commissionAmount,
            decimal? netAmount,
            string transactionNo,
            string? description)
        {
            // The lookup is keyed by the source Id and the type code, so calling again with the
            // same pair reaches the same child and does not add another.
            ServiceResponse<BankTransactionEntity> existingResult =
                await FindLinkedBankTransactionAsync(source.Id, transactionTypeCode);

            if (existingResult.TryGetData(out BankTransactionEntity? existing) == false)
                return ServiceResponseBuilder.FromResult((ServiceResponse)existingResult);

            // A child in a finalized status is never overwritten; the caller gets a localized
            // failure instead.
            if (existing is not null && IsFinalizedStatus(existing.StatusCode))
                return ServiceResponseBuilder.Failure(L["BankTransaction_FinalizedCannotBeEdited"]);

            if (existing is null)
            {
                // A new child is always created as Posted and points back at the source through
                // RelatedEntityType and RelatedEntityId. Dates, currency, exchange rate and POS
                // account come from the source, while LocalAmount is derived from this child's own
                // amount.
                ServiceResponse<BankTransactionEntity> addResult = await base.AddAsync(
                    new BankTransactionEntity
                    {
                        BankAccountId = bankAccountId,
                        TransactionNo = transactionNo,
                        TransactionTypeCode = transactionTypeCode,
                        DirectionCode = directionCode,
                        StatusCode = PostedStatusCode,
                        TransactionDate = source.TransactionDate,
                        ValueDate = source.ValueDate,
                        Amount = amount,
                        CurrencyType = source.CurrencyType,
                        ExchangeRate = source.ExchangeRate,
                        LocalAmount = CalculateLocalAmount(amount, source.ExchangeRate),
                        GrossAmount = grossAmount,
                        CommissionAmount = commissionAmount,
                        NetAmount = netAmount,
                        PosAccountId = source.PosAccountId,
                        Description = description,
                        RelatedEntityType = nameof(BankTransactionEntity),
                        RelatedEntityId = source.Id,
                        CreatedByUserId = source.CreatedByUserId,
                        CreatedDate = DateTime.Now
                    },
                    true);

                // On success the added entity is discarded and a plain success is returned.
                if (addResult.TryGetData() == false)
                    return ServiceResponseBuilder.FromResult((ServiceResponse)addResult);

                return ServiceResponseBuilder.FromResult();
            }

            // The update path overwrites the same fields as the add path, including resetting the
            // status to Posted. It keeps CreatedDate and CreatedByUserId and sets UpdatedDate.
            existing.BankAccountId = bankAccountId;
            existing.TransactionNo = transactionNo;
            existing.TransactionTypeCode = transactionTypeCode;
            existing.DirectionCode = directionCode;
            existing.StatusCode = PostedStatusCode;
            existing.TransactionDate = source.TransactionDate;
            existing.ValueDate = source.ValueDate;
            existing.Amount = amount;
            existing.CurrencyType = source.CurrencyType;
            existing.ExchangeRate = source.ExchangeRate;
            existing.LocalAmount = CalculateLocalAmount(amount, source.ExchangeRate);
            existing.GrossAmount = grossAmount;
            existing.CommissionAmount = commissionAmount;
            existing.NetAmount = netAmount;
            existing.PosAccountId = source.PosAccountId;
            existing.Description = description;
            existing.RelatedEntityType = nameof(BankTransactionEntity);
            existing.RelatedEntityId = source.Id;
            existing.UpdatedDate = DateTime.Now;

            ServiceResponse<BankTransactionEntity> updateResult =
                await base.UpdateAsync(existing.Id, existing, true);

            if (updateResult.TryGetData() == false)
                return ServiceResponseBuilder.FromResult((ServiceResponse)updateResult);

            return ServiceResponseBuilder.FromResult();
        }

        // Bölüm 5 - bankaya giren POS serbest bırakmayı banka işlemleri içinden dengeler
        private async Task<ServiceResponse> EnsurePosBlockedReleaseTransactionAsync(
            BankTransactionEntity transaction)
        {
            // Only posted POS blocked-release transactions produce children; all other
            // transactions succeed without any change.
            if (!IsPosBlockedReleaseTransaction(transaction))
                return ServiceResponseBuilder.FromResult();

            if (transaction.StatusCode != PostedStatusCode)
                return ServiceResponseBuilder.FromResult();

            // The release child is created with the same release type code, so this check keeps
            // generated children from spawning children of their own when they pass through here.
            if (IsLinkedBankTransaction(transaction))
                return ServiceResponseBuilder.FromResult();

            // The release leg moves money "Out" of the POS account, using the gross amount or,
            // when that is null, the plain amount. For example, gross 1000, commission 20 and net
            // 980 give a release of 1000.
            ServiceResponse releaseResult = await UpsertLinkedBankTransactionAsync(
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

            // If the release leg fails, the commission leg is not touched.
            if (releaseResult.TryGetData() == false)
                return releaseResult;

            // A null, zero or negative commission cancels any existing commission child, and that
            // cancellation result becomes the method's result.
            if ((transaction.CommissionAmount ?? decimal.Zero) <= decimal.Zero)
            {
                ServiceResponse cancelCommissionResult = await CancelLinkedBankTransactionAsync(
                    transaction,
                    CommissionExpenseTypeCode,
                    L["BankTransaction_PosCommissionDescription"]);

                return cancelCommissionResult;
            }

            // The commission leg is "Neutral" on the bank account, and its amount is the
            // commission itself, 20 in the example above. A blank description falls back to the
            // localized POS commission text.
            ServiceResponse commissionResult = await UpsertLinkedBankTransactionAsync(
                transaction,
                CommissionExpenseTypeCode,
                "Neutral",
                transaction.BankAccountId,
                transaction.CommissionAmount,
                transaction.GrossAmount,
                transaction.CommissionAmount,
                transaction.NetAmount,
                CreateLinkedTransactionNo(transaction, "COM"),
                string.IsNullOrWhiteSpace(transaction.Description)
                    ? L["BankTransaction_PosCommissionDescription"]
                    : transaction.Description);

            if (commissionResult.TryGetData() == false)
                return commissionResult;

            return ServiceResponseBuilder.FromResult();
        }
    }
}
