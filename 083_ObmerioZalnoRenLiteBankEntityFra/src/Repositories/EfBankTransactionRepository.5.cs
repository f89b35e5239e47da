/*
 * Reverses a posted bank transaction in steps and stops at the first failed step. ReverseAsync
 * validates the reason and the status, adds a counter "Cancel" record in the opposite direction
 * and calls ReverseRelatedTransactionAsync. It then saves the counter record again and marks the
 * original as reversed. The two private helpers each add an opposite customer or cash ledger row
 * and repoint the counter record's RelatedEntityType and RelatedEntityId to that row in memory.
 * Those links persist only through the later update in ReverseAsync.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories
{
    public partial class EfBankTransactionRepository
        : ZalnoRenRepository<BankTransactionEntity, Guid>, IBankTransactionRepository
    {
        /// <summary>
        /// Banka hareketini iptal eder.
        ///
        /// Karşı yönde bir iptal hareketi oluşturur ve ilişkili sicil hareketlerini ters kayıtla düşer.
        /// Orijinal kaydın StatusCode'u ReversedStatusCode'a çekilir.
        ///
        /// Yeni oluşturulan iptal kaydının StatusCode'u da Reversed olur; bakiye yalnız Posted
        /// hareketleri saydığından iki kayıt birlikte bakiyeyi eski haline getirir.
        /// </summary>
        /// <param name="id">İptal edilecek banka hareketi Id'si</param>
        /// <param name="cancelReason">İptal sebebi, gerekçe</param>
        public async Task<ServiceResponse<BankTransactionEntity>> ReverseAsync(Guid id, string cancelReason)
        {
            // The catch turns any exception from these steps into a failure response, so callers
            // always get a ServiceResponse back.
            try
            {
                // The reason is checked before any lookup, and a whitespace-only reason counts as
                // missing; the trimmed text is what gets stored.
                if (string.IsNullOrWhiteSpace(cancelReason))
                    return ServiceResponseBuilder.Failure<BankTransactionEntity>(L["BankTransaction_CancelReasonRequired"]);

                // A failed lookup is passed through as a result with no data.
                var transactionResponse = await GetByIdAsync(id);
                if (!transactionResponse.TryGetData(out var transaction))
                    return ServiceResponseBuilder.FromResult<BankTransactionEntity>(transactionResponse, null);

                // A lookup that succeeds but yields null is reported as not found.
                if (transaction == null)
                    return ServiceResponseBuilder.Failure<BankTransactionEntity>(L["BankTransaction_NotFound"]);

                // Cancelled and Reversed get their own messages, and any other non-Posted status
                // gets the generic one, so only Posted transactions go on. A second reversal of
                // the same record stops here.
                if (transaction.StatusCode == CancelledStatusCode)
                    return ServiceResponseBuilder.Failure<BankTransactionEntity>(L["BankTransaction_AlreadyCancelled"]);

                if (transaction.StatusCode == ReversedStatusCode)
                    return ServiceResponseBuilder.Failure<BankTransactionEntity>(L["BankTransaction_AlreadyReversed"]);

                if (transaction.StatusCode != PostedStatusCode)
                    return ServiceResponseBuilder.Failure<BankTransactionEntity>(L["BankTransaction_OnlyPostedCanBeReversed"]);

                // 1. Karşı yön iptal hareketi oluştur
                var reverseTransaction = new BankTransactionEntity
                {
                    BankAccountId = transaction.BankAccountId,
                    TransactionNo = CreateReverseTransactionNo(transaction),
                    TransactionTypeCode = "Cancel",
                    DirectionCode = transaction.DirectionCode == "In"
                        ? "Out"
                        : transaction.DirectionCode == "Out"
                            ? "In"
                            : "Neutral",
                    StatusCode = ReversedStatusCode,
                    TransactionDate = DateTime.Now,
                    ValueDate = DateTime.Now,
                    Amount = transaction.Amount,
                    CurrencyType = transaction.CurrencyType,
                    ExchangeRate = transaction.ExchangeRate,
                    LocalAmount = transaction.LocalAmount,
                    GrossAmount = transaction.GrossAmount,
                    CommissionAmount = transaction.CommissionAmount,
                    NetAmount = transaction.NetAmount,
                    CurrentAccountId = transaction.CurrentAccountId,
                    CashAccountId = transaction.CashAccountId,
                    PosAccountId = transaction.PosAccountId,
                    ValuableDocumentId = transaction.ValuableDocumentId,
                    Description = cancelReason.Trim(),
                    RelatedEntityType = nameof(BankTransactionEntity),
                    RelatedEntityId = transaction.Id,
                    CancelReason = cancelReason.Trim(),
                    CreatedByUserId = transaction.CreatedByUserId,
                    CreatedDate = DateTime.Now
                };

                // The counter record is added first so it has an Id, which the helpers use in
                // ReceiptId and as the fallback document number.
                var addedTransactionResponse = await AddAsync(reverseTransaction);
                // On failure, the response carries the unchanged original transaction.
                if (!addedTransactionResponse.TryGetData(out var addedTransaction) || addedTransaction == null)
                    return ServiceResponseBuilder.FromResult<BankTransactionEntity>(addedTransactionResponse, transaction);

                // 2. İlişkili sicil hareketini de iptal et
                var reverseRelatedResult = await ReverseRelatedTransactionAsync(transaction, addedTransaction, cancelReason.Trim());
                // If this step fails, the counter record has already been added while the original
                // is still Posted.
                if (!reverseRelatedResult.TryGetData())
                    return ServiceResponseBuilder.FromResult<BankTransactionEntity>(reverseRelatedResult, transaction);

                // 3. Karşı hareket ilişkili kayda bağlandıysa güncelle
                if (addedTransaction.RelatedEntityId.HasValue)
                {
                    // The initializer set RelatedEntityId to the original's Id, so this check
                    // passes unless a helper changed it. Saving again is what makes the helpers'
                    // in-memory link changes persist.
                    var updateReverseResult = await UpdateTransactionAsync(addedTransaction.Id, addedTransaction, true);
                    if (!updateReverseResult.TryGetData())
                        return ServiceResponseBuilder.FromResult<BankTransactionEntity>(updateReverseResult, transaction);
                }

                // 4. Orijinal kaydı "Reversed" işaretle
                transaction.StatusCode = ReversedStatusCode;
                // The same trimmed reason is stored on both the original and the counter record.
                transaction.CancelReason = cancelReason.Trim();
                transaction.UpdatedDate = DateTime.Now;

                // The original is updated last, so it keeps Posted if any earlier step fails. The
                // caller receives this update's response.
                return await UpdateTransactionAsync(transaction.Id, transaction, true);
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<BankTransactionEntity>(ex);
            }
        }

        /// <summary>
        /// İlişkili cari hesaba karşı yönde bir CustomerTransaction kaydı ekler
        /// ve karşı hareketi bu kayda bağlar.
        /// </summary>
        private async Task<ServiceResponse> ReverseRelatedCurrentTransactionAsync(
            BankTransactionEntity transaction,
            BankTransactionEntity reverseTransaction,
            string cancelReason)
        {
            // The match ignores case. Any type other than CurrentCollection, null included, takes
            // the receivable side.
            var isCollection = string.Equals(transaction.TransactionTypeCode, "CurrentCollection", StringComparison.OrdinalIgnoreCase);

            // For a collection of 500, this row gets Debt 500 and Receivable 0. For any other type
            // it gets Debt 0 and Receivable 500. The amount comes from the original's Amount, not
            // LocalAmount.
            var customerTransaction = new CustomerTransactionEntity
            {
                CustomerId = transaction.CurrentAccountId,
                TransactionType = isCollection ? "Debt" : "Receivable",
                DocumentNumber = string.IsNullOrWhiteSpace(reverseTransaction.TransactionNo)
                    ? $"Banka{reverseTransaction.Id}"
                    : reverseTransaction.TransactionNo,
                DocumentDate = reverseTransaction.TransactionDate,
                Debt = isCollection ? transaction.Amount : 0,
                Receivable = isCollection ? 0 : transaction.Amount,
                Remark = cancelReason,
                ReceiptId = $"Banka{reverseTransaction.Id}"
            };

            // On failure the add response is returned as a plain ServiceResponse, and the counter
            // record's link is left pointing at the original.
            var customerTransactionResponse = await EfCustomerTransactionRepository.AddAsync(customerTransaction);
            if (!customerTransactionResponse.TryGetData(out var customerTransactionAdded) || customerTransactionAdded == null)
                return ServiceResponseBuilder.FromResult((ServiceResponse)customerTransactionResponse);

            // This moves the counter record's link from the original bank transaction to the new
            // ledger row, but only in memory.
            reverseTransaction.RelatedEntityType = nameof(CustomerTransactionEntity);
            reverseTransaction.RelatedEntityId = customerTransactionAdded.Id;

            return ServiceResponseBuilder.FromResult();
        }

        /// <summary>
        /// İlişkili kasaya karşı yönde bir CaseTransaction kaydı ekler
        /// ve karşı hareketi bu kayda bağlar.
        /// </summary>
        private async Task<ServiceResponse> ReverseRelatedCashTransactionAsync(
            BankTransactionEntity transaction,
            BankTransactionEntity reverseTransaction,
            string cancelReason)
        {
            // The match ignores case. For a CashDeposit of 200, the row is a Collection with Debt
            // 200; any other type becomes a Payment with Receivable 200.
            var isDeposit = string.Equals(transaction.TransactionTypeCode, "CashDeposit", StringComparison.OrdinalIgnoreCase);

            // DocumentNumber falls back to "Banka" plus the counter record's Id when TransactionNo
            // is blank. ReceiptId always takes that form, which ties the cash row back to the bank
            // record.
            var caseTransaction = new CaseTransactionEntity
            {
                TransactionType = isDeposit ? "Collection" : "Payment",
                CaseDefinitionId = transaction.CashAccountId,
                TransactionDate = reverseTransaction.TransactionDate,
                DocumentNumber = string.IsNullOrWhiteSpace(reverseTransaction.TransactionNo)
                    ? $"Banka{reverseTransaction.Id}"
                    : reverseTransaction.TransactionNo,
                Debt = isDeposit ? transaction.Amount : 0,
                Receivable = isDeposit ? 0 : transaction.Amount,
                Remark = cancelReason,
                ReceiptId = $"Banka{reverseTransaction.Id}"
            };

            // On failure the add response is returned as a plain ServiceResponse, and no link on
            // the counter record changes.
            var caseTransactionResponse = await EfCaseTransactionRepository.AddAsync(caseTransaction);
            if (!caseTransactionResponse.TryGetData(out var caseTransactionAdded) || caseTransactionAdded == null)
                return ServiceResponseBuilder.FromResult((ServiceResponse)caseTransactionResponse);

            // As with the customer case, the new link takes effect only when ReverseAsync saves
            // the counter record again.
            reverseTransaction.RelatedEntityType = nameof(CaseTransactionEntity);
            reverseTransaction.RelatedEntityId = caseTransactionAdded.Id;

            return ServiceResponseBuilder.FromResult();
        }
    }
}
