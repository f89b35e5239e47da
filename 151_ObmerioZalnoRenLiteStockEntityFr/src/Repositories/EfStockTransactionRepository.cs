/*
 * Stores stock transaction headers through Entity Framework Core and keeps the ledger rows tied to
 * invoice-type headers in step with them. Reads open their own short-lived StocksDbContext and
 * return headers with Customer loaded and untracked. Adding or updating an invoice-like header
 * saves the header first, then upserts its case transaction legs and one customer row, all linked
 * by a ReceiptId of "Fatura" plus the header id. Deleting removes reminders, those legs, the
 * customer rows and the header's detail rows before the header itself, and customer rows keyed
 * "Kasa" plus a leg id go whenever their leg goes. Each linked write goes through its own
 * repository resolved from HostManager, and a failure stops the sequence without undoing earlier
 * steps.
 */
namespace Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Repositories;

using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

public class EfStockTransactionRepository :
    ZalnoRenRepository<StockTransactionEntity, Guid>, IStockTransactionRepository
{
    /// <summary>
    /// Provides access to a factory for creating instances of the factory for managing generic database contexts
    /// related to inventory stock operations.
    /// </summary>
    protected IGenericDbContextFactory<StocksDbContext> _contextFactory
        => HostManager.GetRequiredService<IGenericDbContextFactory<StocksDbContext>>();

    /// <summary>
    /// Each linked repository is resolved from HostManager on every access rather than stored, and
    /// all deletes and upserts of linked rows in this class go through these.
    /// </summary>
    private IStockTransactionDetailRepository _stockTransactionDetailDataService
        => HostManager.GetRequiredService<IStockTransactionDetailRepository>();
    private ICustomerTransactionRepository _customerTransactionDataService
        => HostManager.GetRequiredService<ICustomerTransactionRepository>();
    private ICaseTransactionRepository _caseTransactionDataService
        => HostManager.GetRequiredService<ICaseTransactionRepository>();
    private IReminderRepository _reminderDataService
        => HostManager.GetRequiredService<IReminderRepository>();

    /// <summary>
    /// The context created here is handed to the base repository; the overridden reads and every
    /// helper below open and dispose their own contexts instead.
    /// </summary>
    public EfStockTransactionRepository()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<StocksDbContext>>().CreateDbContext());
    }

    /// <summary>
    /// Telerik's ToDataSourceResultAsync applies the request's filtering, sorting, paging and
    /// grouping in the query; the result is awaited inside the using so the context is still open
    /// while it runs.
    /// </summary>
    public override async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        using StocksDbContext context = _contextFactory.CreateDbContext();

        return ServiceResponseBuilder.FromResult(

            await context.Set<StockTransactionEntity>()
                    .Include(i => i.Customer)
                    .AsNoTracking()
                    .ToDataSourceResultAsync(dataSourceRequest)

            );
    }

    /// <summary>
    /// FirstOrDefaultAsync yields null when no header has this id, and that null is passed to
    /// FromResult as it is.
    /// </summary>
    public override async Task<ServiceResponse<StockTransactionEntity>> GetByIdAsync(Guid id)
    {
        using StocksDbContext context = _contextFactory.CreateDbContext();
        return ServiceResponseBuilder.FromResult(
            await context.Set<StockTransactionEntity>()
                .Include(i => i.Customer)
                .AsNoTracking()
                .FirstOrDefaultAsync(x => x.Id == id)
            );
    }

    public async Task<ServiceResponse<StockTransactionEntity>> AddWithDetailsAsync(StockTransactionEntity entity)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(entity);

            StockTransactionEntity header = null;
            var result = await AddAsync(entity);
            // On failure the base AddAsync response is returned unchanged; on success header holds
            // the saved entity.
            if (!result.TryGetData(out header))
            {
                return result;
            }

            // Headers with no ReceiptType, or a type that is not invoice-like, are saved with no
            // linked rows.
            if (header?.ReceiptType is not null && IsInvoiceLike(header.ReceiptType) ){

                // Legs are written before the customer row; if the legs fail the customer row is
                // not written, but the header stays saved and is returned alongside the failure.
                var caseResult = await UpsertCaseTransactionsForInvoiceAsync(header);
                if(!caseResult.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult((ServiceResponse)caseResult, header);
                }

                var customerResult = await UpsertCustomerTransactionForInvoiceAsync(header);
                if(!customerResult.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult(customerResult, header);
                }
            }

            // Reached both for non-invoice headers and after both linked upserts succeed.
            return ServiceResponseBuilder.FromResult(header);

        }
        catch (Exception ex)
        {
            // Catches the null-argument throw above as well as any exception from the linked
            // repositories.
            return ServiceResponseBuilder.FromException<StockTransactionEntity>(ex);
        }
    }

    public async Task<ServiceResponse<bool>> DeleteWithDetailsAsync(StockTransactionEntity stockTransaction)
    {
        try
        {
            // Linked rows are removed before the header; if that cascade fails, false is returned
            // and the header stays. A null argument skips this block and then throws at the
            // DeleteAsync call below, and the catch turns that into an exception response.
            if (stockTransaction?.ReceiptType is not null && IsInvoiceLike(stockTransaction.ReceiptType))
            {
                var cascadeResult = await DeleteInvoiceRelatedAsync(stockTransaction.Id);
                if(!cascadeResult.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult<bool>(cascadeResult, false);
                }
            }

            // The base DeleteAsync removes the header row and its response is returned as is.
            return await DeleteAsync(stockTransaction.Id);
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<bool>(ex);
        }
    }

    /// <summary>
    /// Removes, in order, reminders pointing at the header, its case transaction legs, the
    /// invoice's customer row, the customer row of each removed leg, and the stock detail rows; the
    /// first failing step is returned and earlier deletions stay done.
    /// </summary>
    private async Task<ServiceResponse> DeleteInvoiceRelatedAsync(Guid id)
    {
        // The same key the upsert helpers write on legs and the customer row, so these lookups
        // find the rows those helpers created.
        var receiptId = $"Fatura{id}";

        using (var ctx = _contextFactory.CreateDbContext())
        {
            // Reminders link by the raw header Guid in TransactionId, not by the prefixed receipt
            // id; only ids are read here and each delete goes through the reminder repository.
            var reminders = ctx.Set<ReminderEntity>()
                .Where(r => r.TransactionId == id)
                .Select(r => r.Id);

            // ToListAsync materialises the ids before any delete starts, so the loop never walks a
            // live query while rows are being removed.
            foreach (var reminderId in await reminders.ToListAsync())
            {
                var deleteResult = await _reminderDataService.DeleteAsync(reminderId);
                if (!deleteResult.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult(deleteResult);
                }
            }
        }

        var customerReceiptIds = new List<string>();
        using (var ctx = _contextFactory.CreateDbContext())
        {
            var caseTransactions = ctx.Set<CaseTransactionEntity>()
                .Where(x  => x.ReceiptId == receiptId)
                .Select(x => x.Id);

            foreach (var caseTransactionId in await caseTransactions.ToListAsync())
            {
                var deleteResult = await _caseTransactionDataService.DeleteAsync(caseTransactionId);
                if (!deleteResult.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult(deleteResult);
                }
                // Records the receipt id of the customer row tied to this leg, so it can be
                // removed after the invoice's own customer row.
                customerReceiptIds.Add($"Kasa{caseTransactionId}");
            }
        }

        // Only one customer row per invoice is looked up; if several share this ReceiptId, only
        // the first one found is deleted.
        var customerTransaction = await _customerTransactionDataService
            .FirstOrDefaultAsync(w => w.ReceiptId == receiptId);

        if (!customerTransaction.TryGetData(out CustomerTransactionEntity? customerTransactionEntity))
        {
            // A failed lookup stops here, with reminders and legs already deleted.
            return ServiceResponseBuilder.FromResult(customerTransaction);
        }

        // A lookup that succeeds with null is not an error; the delete is simply skipped.
        if (customerTransactionEntity is not null)
        {
            var deleteCustomerResult = await _customerTransactionDataService
                .DeleteAsync(customerTransactionEntity.Id);
            if (!deleteCustomerResult.TryGetData())
            {
                return ServiceResponseBuilder.FromResult(deleteCustomerResult);
            }
        }

        foreach (var customerReceiptId in customerReceiptIds)
        {
            var customerTransactionResult = await _customerTransactionDataService
                .FirstOrDefaultAsync(w => w.ReceiptId == customerReceiptId);

            if (!customerTransactionResult.TryGetData(out CustomerTransactionEntity? customerTransactionEntity2))
            {
                return ServiceResponseBuilder.FromResult(customerTransactionResult);
            }

            // A leg without a matching customer row is skipped, and the loop goes on with the next
            // id.
            if (customerTransactionEntity2 is null)
            {
                continue;
            }

            var deleteCustomerResult = await _customerTransactionDataService
                .DeleteAsync(customerTransactionEntity2.Id);
            if (!deleteCustomerResult.TryGetData())
            {
                return ServiceResponseBuilder.FromResult(deleteCustomerResult);
            }
        }


        // Detail rows reference the header by its Guid in ReceiptId, not by the string keys used
        // for the ledger rows above.
        var detailIds = await GetDetailIdsByReceiptId(id);

        // 4. Detail'ları sil
        if (detailIds.Count > 0)
        {
            var deleteDetailsResult =
                await _stockTransactionDetailDataService.DeleteManyAsync(detailIds);

            if (!deleteDetailsResult.TryGetData())
            {
                return ServiceResponseBuilder.FromResult(deleteDetailsResult);
            }
        }

        return ServiceResponseBuilder.FromResult();
    }

    /// <summary>
    /// Updates the header, brings its legs and customer row in line with the new values, and then
    /// removes the customer rows of any legs the upsert deleted as stale.
    /// </summary>
    public async Task<ServiceResponse<StockTransactionEntity>> UpdateWithDetailsAsync(Guid id, StockTransactionEntity entity)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(entity);

            StockTransactionEntity header = null;
            var result = await UpdateAsync(id, entity);
            if (!result.TryGetData(out header))
            {
                return result;
            }

            // A header that is not invoice-like after the update leaves its linked rows untouched,
            // even if it had some before.
            if (header?.ReceiptType is not null && IsInvoiceLike(header.ReceiptType))
            {

                var caseResult = await UpsertCaseTransactionsForInvoiceAsync(header);
                // On success customerReceiptIds holds one Kasa-prefixed id per leg deleted as
                // stale.
                if (!caseResult.TryGetData(out var customerReceiptIds))
                {
                    return ServiceResponseBuilder.FromResult((ServiceResponse)caseResult, header);
                }

                var customerResult = await UpsertCustomerTransactionForInvoiceAsync(header);
                if (!customerResult.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult(customerResult, header);
                }

                // Example: if CreditCard dropped to 0, the card leg L was deleted by the upsert,
                // so the customer row with ReceiptId KasaL is looked up and deleted here; a
                // missing row is skipped.
                foreach (var customerReceiptId in customerReceiptIds)
                {
                    var customerTransactionResult = await _customerTransactionDataService
                        .FirstOrDefaultAsync(w => w.ReceiptId == customerReceiptId);

                    if (!customerTransactionResult.TryGetData(out CustomerTransactionEntity? customerTransactionEntity))
                    {
                        return ServiceResponseBuilder.FromResult(customerTransactionResult, header);
                    }

                    if (customerTransactionEntity is null)
                    {
                        continue;
                    }

                    var deleteCustomerResult = await _customerTransactionDataService
                        .DeleteAsync(customerTransactionEntity.Id);
                    if (!deleteCustomerResult.TryGetData())
                    {
                        return ServiceResponseBuilder.FromResult(deleteCustomerResult, header);
                    }
                }
            }

            return ServiceResponseBuilder.FromResult(header);
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<StockTransactionEntity>(ex);
        }
    }

    // ─── Helpers for invoice auto-link ───────────────────────────────────────

    /// <summary>
    /// Upserts CaseTransactionEntity rows that serve as "Cash" and "CreditCard" legs
    /// of an invoice-type StockTransactionEntity.
    /// The CaseTransaction.TransactionType is derived from the invoice's ReceiptType:
    /// - SalesInvoice  / TemporarySalesInvoice → Collection  (customer owes us)
    /// - PurchaseInvoice / TemporaryPurchaseInvoice / SalesReturnInvoice → Payment (we owe customer)
    /// </summary>
    private async Task<ServiceResponse<List<string>>> UpsertCaseTransactionsForInvoiceAsync(StockTransactionEntity header)
    {
        // On success the returned list holds the Kasa-prefixed ids of legs deleted here, so the
        // caller can remove the matching customer rows.
        var customerReceiptIds = new List<string>();
        var transactionType = GetCaseTransactionTypeForInvoice(header.ReceiptType);
        // Both callers check IsInvoiceLike first, and all six of its types map to Collection or
        // Payment, so this exit is reached only for other receipt types.
        if (transactionType is null)
        {
            return ServiceResponseBuilder.FromResult(customerReceiptIds);
        }

        string receiptId = $"Fatura{header.Id}";

        using var ctx = _contextFactory.CreateDbContext();
        // Loaded once before any change; UpsertLeg matches against this snapshot and the stale
        // pass walks it, so legs added during this call are never treated as stale.
        var existing = await ctx.Set<CaseTransactionEntity>()
            .Where(x => x.ReceiptId == receiptId)
            .ToListAsync();

        // Helper local function to upsert one leg
        async Task<ServiceResponse> UpsertLeg(decimal? amount, Guid? caseDefinitionId)
        {
            // A leg with no case definition or no positive amount is not written here; any old row
            // for it is removed by the stale pass below.
            if (caseDefinitionId is null || caseDefinitionId == Guid.Empty)
            {
                return ServiceResponseBuilder.FromResult();
            }

            if (amount is null || amount <= 0)
            {
                return ServiceResponseBuilder.FromResult();
            }

            // Rows are matched by case definition and transaction type, so a row of the other type
            // for the same case definition is not reused.
            var existingLeg = existing.FirstOrDefault(x =>
                x.CaseDefinitionId == caseDefinitionId &&
                x.TransactionType == transactionType);

            if (existingLeg is null)
            {
                // Example: a SalesInvoice with Cash 100 and CaseDefinitionId A gives type
                // Collection, so the new row has Debt 100 and Receivable 0; a PurchaseInvoice with
                // the same values gives Debt 0 and Receivable 100.
                var addResult = await _caseTransactionDataService.AddAsync(
                    new CaseTransactionEntity
                    {
                        TransactionDate = header.TransactionDate,
                        TransactionType = transactionType,
                        CaseDefinitionId = caseDefinitionId,
                        CaseTransactionGroupId = null,
                        CustomerId = header.CustomerId,
                        DocumentNumber = header.DocumentNumber,
                        Debt = transactionType == "Collection" ? amount : 0,
                        Receivable = transactionType == "Collection" ? 0 : amount,
                        Remark = header.Remark,
                        TransferId = null,
                        ReceiptId = receiptId,
                    });

                return addResult.TryGetData() ? ServiceResponseBuilder.FromResult() : ServiceResponseBuilder.FromResult(addResult);
            }
            else
            {
                // The snapshot entity is edited in place and passed to the case repository's
                // UpdateAsync; CaseDefinitionId and TransactionType keep the values it was matched
                // on.
                existingLeg.TransactionDate = header.TransactionDate;
                existingLeg.CustomerId = header.CustomerId;
                existingLeg.DocumentNumber = header.DocumentNumber;
                existingLeg.Debt = transactionType == "Collection" ? amount : 0;
                existingLeg.Receivable = transactionType == "Collection" ? 0 : amount;
                existingLeg.Remark = header.Remark;
                existingLeg.ReceiptId = receiptId;

                var updateResult = await _caseTransactionDataService.UpdateAsync(existingLeg.Id, existingLeg);
                return updateResult.TryGetData() ? ServiceResponseBuilder.FromResult() : ServiceResponseBuilder.FromResult(updateResult);
            }
        }

        // Cash pairs with CaseDefinitionId and CreditCard with CaseDefinitionId2; the card leg is
        // not tried if the cash leg fails, and the ids gathered so far go back with the failure.
        var cashResult = await UpsertLeg(header.Cash, header.CaseDefinitionId);
        if (!cashResult.TryGetData())
        {
            return ServiceResponseBuilder.FromResult(customerReceiptIds, cashResult);
        }

        var cardResult = await UpsertLeg(header.CreditCard, header.CaseDefinitionId2);
        if (!cardResult.TryGetData())
        {
            return ServiceResponseBuilder.FromResult(customerReceiptIds, cardResult);
        }

        // Remove stale legs (case definitions that are no longer populated)
        foreach (var leg in existing)
        {
            // Rows of another transaction type, such as Payment rows left after a header changed
            // from purchase to sales, skip both keep checks and are deleted.
            if (string.Equals(leg.TransactionType, transactionType, StringComparison.OrdinalIgnoreCase))
            {
                // A row is kept only while the header still fills the same slot with a positive
                // amount and a non-empty case definition, the same conditions UpsertLeg needs to
                // write it.
                if (leg.CaseDefinitionId == header.CaseDefinitionId &&
                    header.Cash > 0 && header.CaseDefinitionId.GetValueOrDefault() != Guid.Empty)
                {
                    continue;
                }

                if (leg.CaseDefinitionId == header.CaseDefinitionId2 &&
                    header.CreditCard > 0 && header.CaseDefinitionId2.GetValueOrDefault() != Guid.Empty)
                {
                    continue;
                }
            }

            {
                // The Kasa-prefixed id recorded after this delete lets callers remove the customer
                // row linked to this leg.
                var deleteResult = await _caseTransactionDataService.DeleteAsync(leg.Id);
                if (!deleteResult.TryGetData())
                {
                    return ServiceResponseBuilder.FromResult(customerReceiptIds, (ServiceResponse)deleteResult);
                }

                customerReceiptIds.Add($"Kasa{leg.Id}");
            }
        }

        return ServiceResponseBuilder.FromResult(customerReceiptIds);
    }


    /// <summary>
    /// Upserts a CustomerTransactionEntity row that reflects the grand total of an invoice header.
    /// Debt/Receivable sign convention  (customer's perspective):
    /// - SalesInvoice / TemporarySalesInvoice → Debt     = +GrandTotal  (customer owes us)
    /// - PurchaseReturnInvoice               → Debt     = +GrandTotal  (customer owes us – we return goods)
    /// - PurchaseInvoice / TemporaryPurchaseInvoice → Receivable = +GrandTotal  (we owe customer)
    /// - SalesReturnInvoice                  → Receivable = +GrandTotal  (we owe customer – they return)
    /// </summary>
    private async Task<ServiceResponse> UpsertCustomerTransactionForInvoiceAsync(StockTransactionEntity header)
    {
        // One customer row per invoice, found by the Fatura-prefixed header id; a failed lookup is
        // returned before anything is written.
        var existing = await _customerTransactionDataService
                .FirstOrDefaultAsync(w => w.ReceiptId == $"Fatura{header.Id}");
        if (!existing.TryGetData(out CustomerTransactionEntity? customerTransactionEntity))
        {
            return ServiceResponseBuilder.FromResult(existing);
        }
        // Example: a SalesReturnInvoice with GrandTotal 80 gives Debt 0 and Receivable 80.
        var (debt, receivable) = CalculateCustomerAmounts(header.ReceiptType, header.GrandTotal);
        if (customerTransactionEntity is null)
        {
            // TransactionType takes the invoice's ReceiptType string and DocumentDate takes the
            // header's TransactionDate.
            var addResult = await _customerTransactionDataService.AddAsync(
                new CustomerTransactionEntity
                {
                    CustomerId = header.CustomerId,
                    TransactionType = header.ReceiptType,
                    DocumentNumber = header.DocumentNumber,
                    DocumentDate = header.TransactionDate,
                    Debt = debt,
                    Receivable = receivable,
                    Remark = header.Remark,
                    ReceiptId = $"Fatura{header.Id}",
                });

            return addResult.TryGetData() ? ServiceResponseBuilder.FromResult() : ServiceResponseBuilder.FromResult(addResult);
        }
        else
        {
            // Every mapped field is rewritten, so a changed customer, date, type or total on the
            // header replaces the old values.
            customerTransactionEntity.CustomerId = header.CustomerId;
            customerTransactionEntity.TransactionType = header.ReceiptType;
            customerTransactionEntity.DocumentNumber = header.DocumentNumber;
            customerTransactionEntity.DocumentDate = header.TransactionDate;
            customerTransactionEntity.Debt = debt;
            customerTransactionEntity.Receivable = receivable;
            customerTransactionEntity.Remark = header.Remark;
            customerTransactionEntity.ReceiptId = $"Fatura{header.Id}";

            var updateResult = await _customerTransactionDataService
                .UpdateAsync(customerTransactionEntity.Id, customerTransactionEntity);
            return updateResult.TryGetData() ? ServiceResponseBuilder.FromResult() : ServiceResponseBuilder.FromResult(updateResult);
        }
    }

    /// <summary>
    /// A null GrandTotal gives zero on both sides. The switch matches exact case, unlike the
    /// OrdinalIgnoreCase checks before the callers, so a type in another casing falls to the
    /// default arm and is booked as Debt.
    /// </summary>
    private static (decimal? Debt, decimal? Receivable) CalculateCustomerAmounts(string receiptType, decimal? grandTotal)
    {
        if (grandTotal is null)
        {
            return (0,0);
        }

        return receiptType switch
        {
            "SalesInvoice" => (grandTotal, 0), // Customer owes us → Debt
            "TemporarySalesInvoice" => (grandTotal, 0), // Customer owes us → Debt
            "PurchaseInvoice" or "TemporaryPurchaseInvoice" => (0, grandTotal), // We owe customer → Receivable
            "SalesReturnInvoice" => (0, grandTotal), // We owe customer (they return) → Receivable
            "PurchaseReturnInvoice" => (grandTotal, 0), // Customer owes us (we return goods) → Debt
            _ => (grandTotal, 0), // Safe default
        };
    }


    /// <summary>
    /// PurchaseReturnInvoice counts as sales-like here, so its legs are Collection, in line with
    /// CalculateCustomerAmounts booking it as Debt.
    /// </summary>
    private static bool IsSalesInvoiceLike(string receiptType) =>
        string.Equals(receiptType, "SalesInvoice", StringComparison.OrdinalIgnoreCase) ||
        string.Equals(receiptType, "TemporarySalesInvoice", StringComparison.OrdinalIgnoreCase) ||
        string.Equals(receiptType, "PurchaseReturnInvoice", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// The returned type decides whether a leg's amount goes to Debt (Collection) or Receivable
    /// (Payment); null means the receipt type gets no legs.
    /// </summary>
    private static string? GetCaseTransactionTypeForInvoice(string receiptType)
    {
        if (IsSalesInvoiceLike(receiptType))
        {
            // Offsetting a receivable, it should be the cash/bank collection for sales invoices.
            return "Collection";
        }

        bool isPurchaseLike = string.Equals(receiptType, "PurchaseInvoice", StringComparison.OrdinalIgnoreCase)
            || string.Equals(receiptType, "TemporaryPurchaseInvoice", StringComparison.OrdinalIgnoreCase)
            || string.Equals(receiptType, "SalesReturnInvoice", StringComparison.OrdinalIgnoreCase);

        if (isPurchaseLike)
        {
            // Offsetting a liability, it should be the cash/bank payment for purchase-like invoices.
            return "Payment";
        }

        return null;
    }

    /// <summary>
    /// Opens its own context and disposes it in finally, so it is released even when the query
    /// throws.
    /// </summary>
    private async Task<List<Guid>> GetDetailIdsByReceiptId(Guid receiptId)
    {
         var ctx = _contextFactory.CreateDbContext();
         try
         {
        return await ctx.Set<StockTransactionDetailEntity>()
            .Where(x => x.ReceiptId == receiptId)
            .Select(x => x.Id)
            .ToListAsync();
        } finally {
            ctx.Dispose();
        }
    }

    /// <summary>
    /// The six receipt types, compared case-insensitively, that start linked-row handling; a null
    /// receiptType matches none and gives false.
    /// </summary>
    private static bool IsInvoiceLike(string receiptType) =>
    string.Equals(receiptType, "SalesInvoice", StringComparison.OrdinalIgnoreCase) ||
    string.Equals(receiptType, "TemporarySalesInvoice", StringComparison.OrdinalIgnoreCase) ||
    string.Equals(receiptType, "PurchaseInvoice", StringComparison.OrdinalIgnoreCase) ||
    string.Equals(receiptType, "TemporaryPurchaseInvoice", StringComparison.OrdinalIgnoreCase) ||
    string.Equals(receiptType, "SalesReturnInvoice", StringComparison.OrdinalIgnoreCase) ||
    string.Equals(receiptType, "PurchaseReturnInvoice", StringComparison.OrdinalIgnoreCase);
}
