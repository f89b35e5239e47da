/*
 * Updates a bank transaction only after guard checks pass, then keeps a linked record in step with
 * it. UpdateAsync normalizes amounts, loads the stored row, rejects edits to finalized
 * transactions or to protected link fields, validates, and saves. It then syncs the related record
 * and saves the transaction again when a link id is set. UpsertCaseTransactionAsync mirrors a
 * posted cash-account transaction into a case transaction and writes the link back onto the bank
 * transaction object.
 */
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories;

public partial class EfBankTransactionRepository : ZalnoRenRepository<BankTransactionEntity, Guid>, IBankTransactionRepository
{
    public override async Task<ServiceResponse<BankTransactionEntity>> UpdateAsync(Guid id,BankTransactionEntity entity,bool autoSave=true)
    {
        try
        {
            // Normalizing first means the unsafe-change check and validation below see the
            // adjusted amounts.
            NormalizePosAmounts(entity);
            NormalizeAmounts(entity);
            ServiceResponse<BankTransactionEntity> existingTransactionResponse=await GetByIdAsync(id);
            // If the lookup fails, its failure is passed on with no data.
            if(!existingTransactionResponse.TryGetData(out BankTransactionEntity existingTransaction))
                return ServiceResponseBuilder.FromResult(existingTransactionResponse,default(BankTransactionEntity));

            // A lookup can succeed with null data, and then this check and the link-field check
            // are both skipped.
            if (existingTransaction != null && IsFinalizedStatus(existingTransaction.StatusCode))
                return ServiceResponseBuilder.Failure<BankTransactionEntity>(L["BankTransaction_FinalizedCannotBeEdited"]);

            // An update cannot move a transaction into a finalized status.
            if (IsFinalizedStatus(entity.StatusCode))
                return ServiceResponseBuilder.Failure<BankTransactionEntity>(L["BankTransaction_FinalizedStatusRequiresCancelOrReverse"]);

            if (existingTransaction != null && IsRelatedTransactionChangeUnsafe(existingTransaction, entity))
                return ServiceResponseBuilder.Failure<BankTransactionEntity>(L["BankTransaction_LinkedTransactionIntegrationFieldsCannotBeEdited"]);

            ServiceResponse validationResponse = await ValidateTransactionAsync(entity);
            if (!validationResponse.TryGetData())
                return ServiceResponseBuilder.FromResult(validationResponse, default(BankTransactionEntity));

            entity.UpdatedDate=DateTime.Now;
            ServiceResponse<BankTransactionEntity> response=await base.UpdateAsync(id,entity,autoSave);
            BankTransactionEntity transaction;
            // If the save returned no data or null, the save response is returned unchanged at the
            // end.
            if (response.TryGetData(out transaction) && transaction != null)
            {
                ServiceResponse integrationResponse = await UpsertRelatedTransactionAsync(transaction);
                // A sync failure is returned with the transaction that was already saved by the
                // first update.
                if (!integrationResponse.TryGetData())
                    return ServiceResponseBuilder.FromResult(integrationResponse, transaction);

                // A second update writes the transaction back with its current link values.
                if (transaction.RelatedEntityId.HasValue)
                    return await base.UpdateAsync(transaction.Id, transaction, autoSave);
            }

            return response;
        }
        catch (Exception ex)
        {
            // Any exception becomes a failure response instead of propagating.
            return ServiceResponseBuilder.FromException<BankTransactionEntity>(ex);
        }
    }

    /// <summary>
    /// Non-cash-account or non-posted transactions succeed without doing anything.
    /// </summary>
    private async Task<ServiceResponse> UpsertCaseTransactionAsync(BankTransactionEntity transaction)
    {
        if (!IsCashAccountTransaction(transaction))
            return ServiceResponseBuilder.FromResult();

        if (transaction.StatusCode != PostedStatusCode)
            return ServiceResponseBuilder.FromResult();

        CaseTransactionEntity? caseTransaction = null;
        // An existing case record is reused only when the link type names a case transaction;
        // otherwise a new one is built.
        if (transaction.RelatedEntityType == nameof(CaseTransactionEntity) && transaction.RelatedEntityId.HasValue)
        {
            ServiceResponse<CaseTransactionEntity> existingResponse = await EfCaseTransactionRepository.GetByIdAsync(transaction.RelatedEntityId.Value);
            if (!existingResponse.TryGetData(out caseTransaction))
                return ServiceResponseBuilder.FromResult((ServiceResponse)existingResponse);
        }

        // The type match ignores case, so "cashdeposit" gives Payment with Receivable equal to
        // Amount and Debt 0. Any other type gives Collection, so an Amount of 150 sets Debt to 150
        // and Receivable to 0.
        bool isDeposit = string.Equals(transaction.TransactionTypeCode, "CashDeposit", StringComparison.OrdinalIgnoreCase);
        caseTransaction ??= new CaseTransactionEntity();
        caseTransaction.TransactionType = isDeposit ? "Payment" : "Collection";
        caseTransaction.CaseDefinitionId = transaction.CashAccountId;
        caseTransaction.TransactionDate = transaction.TransactionDate;
        // A blank transaction number falls back to "Banka" followed by the id, the same value the
        // receipt id always gets.
        caseTransaction.DocumentNumber = string.IsNullOrWhiteSpace(transaction.TransactionNo) ? $"Banka{transaction.Id}" : transaction.TransactionNo;
        caseTransaction.Debt = isDeposit ? 0 : transaction.Amount;
        caseTransaction.Receivable = isDeposit ? transaction.Amount : 0;
        caseTransaction.Remark = transaction.Description;
        caseTransaction.ReceiptId = $"Banka{transaction.Id}";

        // An empty id marks a case record that has not been saved yet, so it is added instead of
        // updated.
        ServiceResponse<CaseTransactionEntity> saveResponse = caseTransaction.Id != Guid.Empty
            ? await EfCaseTransactionRepository.UpdateAsync(caseTransaction.Id, caseTransaction)
            : await EfCaseTransactionRepository.AddAsync(caseTransaction);

        CaseTransactionEntity? savedCaseTransaction;
        if (!saveResponse.TryGetData(out savedCaseTransaction) || savedCaseTransaction == null)
            return ServiceResponseBuilder.FromResult((ServiceResponse)saveResponse);

        // The link is set only on the passed object; the caller must save the transaction for it
        // to persist.
        transaction.RelatedEntityType = nameof(CaseTransactionEntity);
        transaction.RelatedEntityId = savedCaseTransaction.Id;
        return ServiceResponseBuilder.FromResult();
    }
}
