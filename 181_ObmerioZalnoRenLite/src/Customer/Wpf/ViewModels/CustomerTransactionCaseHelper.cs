/*
 * Keeps a case transaction record in step with customer transactions of type CasePayment or
 * CaseCollection, and links the two through a receipt id made of "Kasa" followed by the case
 * record's Guid. UpsertCaseTransactionAsync parses that id to choose between updating an existing
 * case record and creating a new one. After a create with a blank receipt id, it writes the new id
 * back to the case record and returns it for the caller to store.
 */
using System;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

internal static class CustomerTransactionCaseHelper
{
    /// <summary>
    /// Resolved through HostManager on every read, because this is a getter and not a stored field.
    /// </summary>
    private static ICaseTransactionAppService caseTransactionDataService => HostManager.GetRequiredService<ICaseTransactionAppService>();

    internal static bool IsCaseCustomerTransaction(string transactionType)
        => string.Equals(transactionType, "CasePayment", StringComparison.OrdinalIgnoreCase) ||
           string.Equals(transactionType, "CaseCollection", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Returns true only for "Kasa" followed by a parseable, non-empty Guid; "Kasa" alone, or a
    /// Guid without the prefix, yields false with Guid.Empty in the out value.
    /// </summary>
    internal static bool TryParseCaseTransactionId(string receiptId, out Guid caseTransactionId)
    {
        caseTransactionId = Guid.Empty;

        if (string.IsNullOrWhiteSpace(receiptId))
            return false;

        if (!receiptId.StartsWith("Kasa", StringComparison.OrdinalIgnoreCase))
            return false;

        return Guid.TryParse(receiptId["Kasa".Length..], out caseTransactionId) && caseTransactionId != Guid.Empty;
    }

    /// <summary>
    /// Calls setDebtReceivable(debt, receivable) with the amount on one side and zero on the other;
    /// these comparisons are case-sensitive, unlike IsCaseCustomerTransaction, so any other
    /// spelling or type reaches the throw.
    /// </summary>
    internal static void ApplyAmount(string transactionType, decimal? amount, Action<decimal?, decimal?> setDebtReceivable)
    {
        if (transactionType == "CasePayment" ||
            transactionType == "Debt")
        {
            setDebtReceivable.Invoke(amount, 0);
        }
        else if (transactionType == "CaseCollection" ||
                 transactionType == "Receivable")
        {
            setDebtReceivable.Invoke(0, amount);
        }
        else
        {
            throw new Exception("Unknown Transaction Type");
        }
    }

    internal static async Task<string> UpsertCaseTransactionAsync(string transactionType, Guid? customerId, DateTime? documentDate, string documentNumber, decimal? debt, decimal? receivable, string remark, string receiptId)
    {
        if (!IsCaseCustomerTransaction(transactionType) || customerId == null || customerId == Guid.Empty)
            return receiptId;

        // Takes debt when it is positive and otherwise receivable; debt 0 with receivable 150
        // gives 150, and both null gives null.
        decimal? rawAmount = (debt ?? 0) > 0 ? debt : receivable;
        // The case side mirrors the customer side: a customer collection is stored as case debt
        // and a customer payment as case receivable.
        bool isCollection = string.Equals(transactionType, "CaseCollection", StringComparison.OrdinalIgnoreCase);
        decimal? caseDebt = isCollection ? rawAmount : 0;
        decimal? caseReceivable = isCollection ? 0 : rawAmount;

        if (TryParseCaseTransactionId(receiptId, out var caseTransactionId))
        {
            var existingTxn = await caseTransactionDataService.GetByIdAsync(caseTransactionId);
            // A failed lookup returns the receipt id unchanged and creates nothing; a successful
            // lookup with null data falls through to the create path below.
            if (!existingTxn.TryGetData(out var dto))
                return receiptId;

            if (dto is not null)
            {
                await caseTransactionDataService.UpdateAsync(dto.Id, new UpdateCaseTransactionInput
                {
                    Id = dto.Id,
                    TransactionType = isCollection ? "Collection" : "Payment",
                    CaseDefinitionId = dto.CaseDefinitionId,
                    CaseTransactionGroupId = dto.CaseTransactionGroupId,
                    TransferId = dto.TransferId,
                    CustomerId = customerId,
                    TransactionDate = documentDate,
                    DocumentNumber = documentNumber,
                    Debt = caseDebt,
                    Receivable = caseReceivable,
                    Remark = remark,
                    ReceiptId = receiptId,
                }, true);
                return receiptId;
            }
        }

        var createResponse = await caseTransactionDataService.AddAsync(new CreateCaseTransactionInput
        {
            TransactionType = isCollection ? "Collection" : "Payment",
            CustomerId = customerId,
            TransactionDate = documentDate,
            DocumentNumber = documentNumber,
            Debt = caseDebt,
            Receivable = caseReceivable,
            Remark = remark,
            ReceiptId = receiptId,
        }, autoSave: true);

        if (!createResponse.TryGetData(out CreateCaseTransactionInput? caseTxn))
            return receiptId;

        // Only a blank receipt id is replaced; a non-blank one that did not parse as a case id is
        // kept as it was, even though a new case record was just created.
        if (string.IsNullOrWhiteSpace(receiptId) && caseTxn is not null)
        {
            receiptId = $"Kasa{caseTxn.Id}";
            // The second save stores the new receipt id on the case record itself, so later calls
            // can find that record through TryParseCaseTransactionId.
            await caseTransactionDataService.UpdateAsync(caseTxn.Id, new UpdateCaseTransactionInput
            {
                Id = caseTxn.Id,
                TransactionType = caseTxn.TransactionType,
                CustomerId = caseTxn.CustomerId,
                TransactionDate = caseTxn.TransactionDate,
                DocumentNumber = caseTxn.DocumentNumber,
                Debt = caseTxn.Debt,
                Receivable = caseTxn.Receivable,
                Remark = caseTxn.Remark,
                ReceiptId = receiptId,
            }, true);
        }

        return receiptId;
    }
}
