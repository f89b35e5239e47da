/*
 * Saves stock transaction headers and keeps the records derived from them in step. This happens
 * only when the receipt type is one of six invoice types; the derived records are case
 * transactions, a customer transaction, reminders and detail lines. Add and update first save the
 * header through the base service. They then upsert one case transaction each for the cash and
 * credit card amounts, and one customer transaction for the grand total, all linked by the receipt
 * id "Fatura" followed by the header id. Case records dropped during an upsert come back as
 * "Kasa"-prefixed ids so the customer transactions carrying those ids can be removed as well.
 * Delete works in reverse order, clearing derived records before the header, and every public
 * write turns exceptions into a failed ServiceResponse instead of throwing.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Case.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Services;

/// <summary>
/// Data service for stock transaction headers, extending the generic ZalnoRen data service keyed by
/// int with invoice-aware add, update and delete methods.
/// </summary>
public class StockTransactionDataService : ZalnoRenDataService<StockTransactionEntity, int>, IStockTransactionDataService
{
    /// <summary>
    /// Binds the base service to a context made by the StocksDbContext factory resolved from
    /// HostManager, so base Add, Update and Delete calls run against the stocks database.
    /// </summary>
    public StockTransactionDataService()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<StocksDbContext>>()
            .CreateDbContext());
    }

    /// <summary>
    /// Reads through a fresh context that is disposed when the method ends. Customer is included so
    /// grid rows can show it, tracking is off because the rows are only read, and the Telerik
    /// request supplies filtering, sorting and paging.
    /// </summary>
    public override async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        using var context = _contextFactory.CreateDbContext();

        var data = await context.Set<StockTransactionEntity>()
            .Include(i => i.Customer)
            .AsNoTracking()
            .ToDataSourceResultAsync(dataSourceRequest);

        return ServiceResponseBuilder.FromResult(data);
    }

    /// <summary>
    /// Same read shape as GetListAsync for a single id; when no row matches, FirstOrDefaultAsync
    /// yields null and that null is what gets passed to FromResult.
    /// </summary>
    public override async Task<ServiceResponse<StockTransactionEntity>> GetByIdAsync(int id)
    {
        using var context = _contextFactory.CreateDbContext();

        var data = await context.Set<StockTransactionEntity>()
            .Include(i => i.Customer)
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.Id == id);

        return ServiceResponseBuilder.FromResult(data);
    }

    /// <summary>
    /// These collaborator services are resolved from HostManager on every property access instead
    /// of being stored in fields.
    /// </summary>
    private IStockTransactionDetailDataService _stockTransactionDetailDataService =>
        HostManager.GetRequiredService<IStockTransactionDetailDataService>();

    private ICustomerTransactionDataService _customerTransactionDataService =>
        HostManager.GetRequiredService<ICustomerTransactionDataService>();

    private ICaseTransactionDataService _caseTransactionDataService =>
        HostManager.GetRequiredService<ICaseTransactionDataService>();

    private IReminderDataService _reminderDataService =>
        HostManager.GetRequiredService<IReminderDataService>();

    public async Task<ServiceResponse<StockTransactionEntity>> AddWithDetailsAsync(StockTransactionEntity entity)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(entity);

            // The header is saved before anything else because every derived record is keyed by
            // its Id through the receipt id.
            var addResponse = await base.AddAsync(entity);

            if (!addResponse.TryGetData(out var savedEntity))
            {
                return addResponse;
            }

            // Types outside the six invoice types return after the plain save, with no case or
            // customer records written.
            if (savedEntity?.ReceiptType != null && IsInvoiceLike(savedEntity.ReceiptType))
            {
                // Case transactions are upserted before the customer transaction. On failure the
                // saved header is returned together with the failing response, and nothing in this
                // method undoes the header save.
                var caseResponse = await UpsertCaseTransactionsForInvoiceAsync(savedEntity);
                if (!caseResponse.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult(caseResponse, savedEntity);
                }

                var customerResponse = await UpsertCustomerTransactionForInvoiceAsync(savedEntity);
                if (!customerResponse.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult(customerResponse, savedEntity);
                }
            }

            return ServiceResponseBuilder.FromResult(savedEntity);
        }
        catch (Exception e)
        {
            return ServiceResponseBuilder.FromException<StockTransactionEntity>(e);
        }
    }

    public async Task<ServiceResponse<bool>> DeleteWithDetailsAsync(StockTransactionEntity stockTransaction)
    {
        try
        {
            // Invoice-derived records are removed before the header, and any failure stops the
            // method before the header delete runs.
            if (stockTransaction?.ReceiptType != null && IsInvoiceLike(stockTransaction.ReceiptType))
            {
                var response = await DeleteInvoiceRelatedAsync(stockTransaction.Id);
                if (!response.TryGetData()) return ServiceResponseBuilder.FromResult(response, false);
            }

            var stockResponse = await base.DeleteAsync(stockTransaction.Id);

            return stockResponse;
        }
        catch (Exception e)
        {
            return ServiceResponseBuilder.FromException<bool>(e);
        }
    }

    private async Task<ServiceResponse> DeleteInvoiceRelatedAsync(int id)
    {
        // Must match the receipt id format used by the upsert helpers, or the lookups below find
        // nothing to delete.
        var receiptId = $"Fatura{id}";

        using (var ctx = _contextFactory.CreateDbContext())
        {
            // Reminders are matched on TransactionId equal to the header id, not on the receipt id
            // string, and are deleted one at a time so the first failure stops the run.
            var reminderIds = await ctx.Set<ReminderEntity>()
                .Where(r => r.TransactionId == id)
                .Select(r => r.Id)
                .ToListAsync();

            foreach (var reminderId in reminderIds)
            {
                var rResp = await _reminderDataService.DeleteAsync(reminderId);
                if (!rResp.TryGetData()) return ServiceResponseBuilder.FromResult(rResp);
            }
        }

        // Collects "Kasa"-prefixed ids of the deleted case transactions, because customer
        // transactions created from a case record carry that id as their receipt id.
        var deletedCaseIds = new List<string>();
        using (var ctx = _contextFactory.CreateDbContext())
        {
            var caseIds = await ctx.Set<CaseTransactionEntity>()
                .Where(x => x.ReceiptId == receiptId)
                .Select(x => x.Id)
                .ToListAsync();

            foreach (var caseTxnId in caseIds)
            {
                var cResp = await _caseTransactionDataService.DeleteAsync(caseTxnId);
                if (!cResp.TryGetData()) return ServiceResponseBuilder.FromResult(cResp);
                deletedCaseIds.Add($"Kasa{caseTxnId}");
            }
        }

        // Müşteri ekstra kaydı varsa sil
        var customerResp = await _customerTransactionDataService.FirstOrDefaultAsync(w => w.ReceiptId == receiptId);
        // A false TryGetData means the lookup failed; a successful lookup with null data just
        // means no customer record exists for this invoice.
        if (!customerResp.TryGetData<CustomerTransactionEntity>(out var customerTransaction))
            return ServiceResponseBuilder.FromResult(customerResp);

        if (customerTransaction != null)
        {
            var delCust = await _customerTransactionDataService.DeleteAsync(customerTransaction.Id);
            if (!delCust.TryGetData()) return ServiceResponseBuilder.FromResult(delCust);
        }

        // Example: deleting case records 12 and 13 leads to lookups for receipt ids Kasa12 and
        // Kasa13, and any customer transaction found is deleted. Ids with no match are skipped.
        foreach (var customerReceiptId in deletedCaseIds)
        {
            var customerCandidateResp =
                await _customerTransactionDataService.FirstOrDefaultAsync(w => w.ReceiptId == customerReceiptId);

            if (!customerCandidateResp.TryGetData<CustomerTransactionEntity>(out var customerCandidate))
                return ServiceResponseBuilder.FromResult(customerCandidateResp);

            if (customerCandidate == null) continue;
            var delResp = await _customerTransactionDataService.DeleteAsync(customerCandidate.Id);
            if (!delResp.TryGetData()) return ServiceResponseBuilder.FromResult(delResp);
        }

        // StockTransaction detaylarını sil
        var detailIds = await GetDetailIdsByReceiptId(id);
        // DeleteManyAsync is called only when detail lines exist, so an invoice with no lines
        // never passes an empty id list.
        if (detailIds.Count > 0)
        {
            var delDet = await _stockTransactionDetailDataService.DeleteManyAsync(detailIds);
            if (!delDet.TryGetData()) return ServiceResponseBuilder.FromResult(delDet);
        }

        return ServiceResponseBuilder.FromResult();
    }

    public async Task<ServiceResponse<StockTransactionEntity>> UpdateWithDetailsAsync(int id,
        StockTransactionEntity entity)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(entity);

            // Mirrors AddWithDetailsAsync, but the case upsert here also returns the ids of case
            // records it deleted.
            var updateResponse = await base.UpdateAsync(id, entity);

            if (!updateResponse.TryGetData(out var savedEntity))
            {
                return updateResponse;
            }

            if (savedEntity?.ReceiptType != null && IsInvoiceLike(savedEntity.ReceiptType))
            {
                var caseResponse = await UpsertCaseTransactionsForInvoiceAsync(savedEntity);
                // updatedCaseIds holds only case records removed because the type or the cash or
                // card assignment changed; records that were updated in place are not in it.
                if (!caseResponse.TryGetData(out var updatedCaseIds)) return ServiceResponseBuilder.FromResult(caseResponse, savedEntity);

                var customerResponse = await UpsertCustomerTransactionForInvoiceAsync(savedEntity);
                if (!customerResponse.TryGetData()) return ServiceResponseBuilder.FromResult(customerResponse, savedEntity);
                
                // Example: changing a PurchaseInvoice to a SalesInvoice deletes its Payment case
                // records. Their "Kasa" ids land in updatedCaseIds, and the customer transactions
                // carrying those ids are deleted here.
                foreach (var customerReceiptId in updatedCaseIds)
                {
                    var customerCandidateResp =
                        await _customerTransactionDataService.FirstOrDefaultAsync(w => w.ReceiptId == customerReceiptId);

                    if (!customerCandidateResp.TryGetData<CustomerTransactionEntity>(out var customerCandidate))
                        return ServiceResponseBuilder.FromResult(customerCandidateResp, savedEntity);

                    if (customerCandidate == null) continue;
                    var delResp = await _customerTransactionDataService.DeleteAsync(customerCandidate.Id);
                    if (!delResp.TryGetData()) 
                        return ServiceResponseBuilder.FromResult(delResp, savedEntity);
                    
                }
            }

            return ServiceResponseBuilder.FromResult(savedEntity);
        }
        catch (Exception e)
        {
            return ServiceResponseBuilder.FromException<StockTransactionEntity>(e);
        }
    }

    /// <summary>
    /// Splits the grand total into customer debt and receivable by receipt type. For example, a
    /// SalesInvoice totalling 500 gives (500, 0) and a SalesReturnInvoice gives (0, 500). A null
    /// total gives (0, 0), and any type not listed falls to the default branch and is booked as
    /// debt. Matching is exact and case-sensitive, unlike the OrdinalIgnoreCase checks below.
    /// </summary>
    private static (decimal? Debt, decimal? Receivable) CalculateCustomerAmounts(string receiptType, decimal? grandTotal)
    {
        if (grandTotal is null) return (0, 0);

        return receiptType switch
        {
            // Satış: müşteri borçlanır (debt artar)
            "SalesInvoice" => (grandTotal, 0),
            "TemporarySalesInvoice" => (grandTotal, 0),
            // Alış: müşteri alacaklanır (receivable artar)
            "PurchaseInvoice" => (0, grandTotal),
            "TemporaryPurchaseInvoice" => (0, grandTotal),
            "SalesReturnInvoice" => (0, grandTotal),
            // Alış İade: müşteri borçlanır (iade faturası yazıyor → borç artar)
            "PurchaseReturnInvoice" => (grandTotal, 0),
            _ => (grandTotal, 0)
        };
    }

    private async Task<ServiceResponse<List<string>>> UpsertCaseTransactionsForInvoiceAsync(
        StockTransactionEntity header)
    {
        var results = new List<string>();
        // Sales-like invoices map to Collection and purchase-like ones to Payment. A type with
        // neither mapping returns an empty list without touching existing case records.
        var transactionType = GetCaseTransactionTypeForInvoice(header.ReceiptType);
        if (transactionType == null) return ServiceResponseBuilder.FromResult(results);

        var receiptId = $"Fatura{header.Id}";

        using var ctx = _contextFactory.CreateDbContext();

        // Every case record already linked to this invoice is loaded once. The local upsert reuses
        // this list, and the cleanup loop below walks it.
        var existingAll = await ctx.Set<CaseTransactionEntity>()
            .Where(x => x.ReceiptId == receiptId)
            .ToListAsync();

        // Local upsert for one amount on one case definition; it captures transactionType,
        // receiptId, header and existingAll from the enclosing method.
        async Task<ServiceResponse> UpsertCaseTransaction(decimal? amount, int? caseDefinitionId)
        {
            // A missing or non-positive case definition, or a null, zero or negative amount,
            // counts as success with nothing written; the cleanup loop then deletes any old record
            // left for that definition.
            if (caseDefinitionId == null || caseDefinitionId <= 0) return ServiceResponseBuilder.FromResult();
            if (amount is null or <= 0) return ServiceResponseBuilder.FromResult();

            // Collection puts the amount in Debt and Payment puts it in Receivable. For example,
            // Cash 300 on a SalesInvoice becomes Debt 300, Receivable 0.
            var isCollection = string.Equals(transactionType, "Collection", StringComparison.OrdinalIgnoreCase);
            var debt = isCollection ? amount : (decimal?)0;
            var receivable = isCollection ? (decimal?)0 : amount;

            // An existing record is reused only when both the case definition and the transaction
            // type match; otherwise a new record is added.
            var existing = existingAll.FirstOrDefault(x => x.CaseDefinitionId == caseDefinitionId.Value && x.TransactionType == transactionType);

            if (existing == null)
            {
                var addResponse = await _caseTransactionDataService.AddAsync(new CaseTransactionEntity
                {
                    TransactionDate = header.TransactionDate,
                    TransactionType = transactionType,
                    CaseDefinitionId = caseDefinitionId,
                    CaseTransactionGroupId = 0,
                    CustomerId = header.CustomerId,
                    DocumentNumber = header.DocumentNumber,
                    Debt = debt,
                    Receivable = receivable,
                    Remark = header.Remark,
                    TransferId = 0,
                    ReceiptId = receiptId
                });
                // Success collapses to an empty success response, while a failure passes the add
                // response through so its error reaches the caller.
                return addResponse.TryGetData() ? ServiceResponseBuilder.FromResult() : ServiceResponseBuilder.FromResult(addResponse);
            }

            // Only header-derived fields are refreshed, and CaseDefinitionId, TransactionType, the
            // group and the transfer id keep their stored values.
            existing.TransactionDate = header.TransactionDate;
            existing.CustomerId = header.CustomerId;
            existing.DocumentNumber = header.DocumentNumber;
            existing.Debt = debt;
            existing.Receivable = receivable;
            existing.Remark = header.Remark;
            existing.ReceiptId = receiptId;

            var updateResponse = await _caseTransactionDataService.UpdateAsync(existing.Id, existing);
            return updateResponse.TryGetData() ? ServiceResponseBuilder.FromResult() : ServiceResponseBuilder.FromResult(updateResponse);
        }

        // Normal Cash (Kasa 1) transaction
        var cashResponse = await UpsertCaseTransaction(header.Cash, header.CaseDefinitionId);
        // Cash goes to CaseDefinitionId and the credit card amount to CaseDefinitionId2; a failure
        // returns the ids collected so far along with the error.
        if (!cashResponse.TryGetData())
            return ServiceResponseBuilder.FromResult(results, cashResponse);

        var card1Response = await UpsertCaseTransaction(header.CreditCard, header.CaseDefinitionId2);
        if (!card1Response.TryGetData())
            return ServiceResponseBuilder.FromResult(results, card1Response);

        // Records added during this call are not in existingAll, so the loop only inspects records
        // that existed before the upsert.
        foreach (var ex in existingAll)
        {
            // Remove mismatched transaction type
            if (!string.Equals(ex.TransactionType, transactionType, StringComparison.OrdinalIgnoreCase))
            {
                var delResp = await _caseTransactionDataService.DeleteAsync(ex.Id);
                if (!delResp.TryGetData())
                    return ServiceResponseBuilder.FromResult(results, delResp);
                results.Add($"Kasa{ex.Id}");
                continue;
            }

            // Eğer kart1 amounts KasaID'de tanımlı değilse, o kaydı kaldır
            bool isKasaInUse = (ex.CaseDefinitionId == header.CaseDefinitionId && header.Cash > 0 && header.CaseDefinitionId > 0) ||
                               (ex.CaseDefinitionId == header.CaseDefinitionId2 && header.CreditCard > 0 && header.CaseDefinitionId2 > 0);

            // A same-type record survives only if its case definition still carries a positive
            // cash or card amount with a positive definition id. For example, setting CreditCard
            // to 0 deletes the record on CaseDefinitionId2 and reports it as "Kasa" plus its id.
            if (!isKasaInUse)
            {
                var delResp = await _caseTransactionDataService.DeleteAsync(ex.Id);
                if (!delResp.TryGetData())
                    return ServiceResponseBuilder.FromResult(results, delResp);
                results.Add($"Kasa{ex.Id}");
            }
        }

        return ServiceResponseBuilder.FromResult(results);
    }

    /// <summary>
    /// Detail lines store the header id in ReceiptId as an int, unlike the "Fatura"-prefixed string
    /// used by case and customer records.
    /// </summary>
    private async Task<List<int>> GetDetailIdsByReceiptId(int receiptId)
    {
        using var ctx = _contextFactory.CreateDbContext();
        return await ctx.Set<StockTransactionDetailEntity>()
            .Where(x => x.ReceiptId == receiptId)
            .Select(x => x.Id)
            .ToListAsync();
    }

    /// <summary>
    /// Keeps exactly one customer transaction per invoice, found by receipt id, with debt and
    /// receivable taken from CalculateCustomerAmounts.
    /// </summary>
    private async Task<ServiceResponse> UpsertCustomerTransactionForInvoiceAsync(StockTransactionEntity header)
    {
        var (debt, receivable) = CalculateCustomerAmounts(header.ReceiptType, header.GrandTotal);

        var receiptId = $"Fatura{header.Id}";

        var response = await _customerTransactionDataService.FirstOrDefaultAsync(w => w.ReceiptId == receiptId);

        // A failed lookup is returned as is, and a successful lookup with null data falls through
        // to create the record.
        if (!response.TryGetData<CustomerTransactionEntity>(out var customerTransaction))
            return ServiceResponseBuilder.FromResult(response);

        // Yoksa yeni kayıt oluştur
        if (customerTransaction == null)
        {
            var customerCase = new CustomerTransactionEntity
            {
                CustomerId = header.CustomerId,
                TransactionType = header.ReceiptType,
                DocumentNumber = header.DocumentNumber,
                DocumentDate = header.TransactionDate,
                Debt = debt,
                Receivable = receivable,
                Remark = header.Remark,
                ReceiptId = receiptId

            };
            var addResponse = await _customerTransactionDataService.AddAsync(customerCase);
            return addResponse.TryGetData() ? ServiceResponseBuilder.FromResult() : ServiceResponseBuilder.FromResult(addResponse);
        }

        // The tracked record from the lookup is overwritten with current header values and sent
        // back through the customer service's UpdateAsync under its own Id.
        customerTransaction.CustomerId = header.CustomerId;
        customerTransaction.TransactionType = header.ReceiptType;
        customerTransaction.DocumentNumber = header.DocumentNumber;
        customerTransaction.DocumentDate = header.TransactionDate;
        customerTransaction.Debt = debt;
        customerTransaction.Receivable = receivable;
        customerTransaction.Remark = header.Remark;
        customerTransaction.ReceiptId = receiptId;


        var response2 = await _customerTransactionDataService.UpdateAsync(customerTransaction.Id, customerTransaction);
        return response2.TryGetData() ? ServiceResponseBuilder.FromResult() : ServiceResponseBuilder.FromResult(response2);
    }

    /// <summary>
    /// These three types produce Collection case records and are the same types
    /// CalculateCustomerAmounts books as debt.
    /// </summary>
    private static bool IsSalesInvoiceLike(string receiptType) =>
        string.Equals(receiptType, "SalesInvoice", StringComparison.OrdinalIgnoreCase)
        || string.Equals(receiptType, "TemporarySalesInvoice", StringComparison.OrdinalIgnoreCase)
        || string.Equals(receiptType, "PurchaseReturnInvoice", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Returns null for any type outside the six invoice types, which makes the case upsert skip
    /// all work.
    /// </summary>
    private static string? GetCaseTransactionTypeForInvoice(string receiptType)
    {
        if (IsSalesInvoiceLike(receiptType)) return "Collection";
        if (string.Equals(receiptType, "PurchaseInvoice", StringComparison.OrdinalIgnoreCase) ||
            string.Equals(receiptType, "TemporaryPurchaseInvoice", StringComparison.OrdinalIgnoreCase) ||
            string.Equals(receiptType, "SalesReturnInvoice", StringComparison.OrdinalIgnoreCase))
            return "Payment";
        return null;
    }

    /// <summary>
    /// Gate for every invoice-specific step in add, update and delete, matched without regard to
    /// letter case, so a type outside these six leaves only the plain header operation.
    /// </summary>
    private static bool IsInvoiceLike(string receiptType)
    {
        return string.Equals(receiptType, "SalesInvoice", StringComparison.OrdinalIgnoreCase)
               || string.Equals(receiptType, "TemporarySalesInvoice", StringComparison.OrdinalIgnoreCase)
               || string.Equals(receiptType, "PurchaseInvoice", StringComparison.OrdinalIgnoreCase)
               || string.Equals(receiptType, "TemporaryPurchaseInvoice", StringComparison.OrdinalIgnoreCase)
               || string.Equals(receiptType, "SalesReturnInvoice", StringComparison.OrdinalIgnoreCase)
               || string.Equals(receiptType, "PurchaseReturnInvoice", StringComparison.OrdinalIgnoreCase);
    }
}
