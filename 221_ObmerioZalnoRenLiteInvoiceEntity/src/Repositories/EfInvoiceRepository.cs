/*
 * Implements the invoice repository on top of stock transaction storage, where an invoice is a
 * stock transaction header plus its detail rows. Writes map the invoice to a header, save it, then
 * add, update or delete detail rows so they match the incoming lines. Each detail row's Entry or
 * Output quantity is set from the header's receipt type. After a save, the invoice's shipment
 * reminder is created, updated or deleted, a data-changed event is raised, and the invoice is
 * reloaded through GetByIdAsync. Reads rebuild invoices from headers and details, and GetByIdAsync
 * also copies product and product group fields onto each line.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Abstractions;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
using Telerik.DataSource;
using System.Linq.Expressions;

namespace Obmerio.ZalnoRen.Lite.Invoice.EntityFrameworkCore.Repositories;

public class EfInvoiceRepository : IInvoiceRepository
{
    /// <summary>
    /// These dependencies are expression-bodied properties, so each access asks HostManager for the
    /// service again instead of keeping one in a field.
    /// </summary>
    private IStockTransactionRepository _stockTransactionDataService => HostManager.GetRequiredService<IStockTransactionRepository>();
    private IStockTransactionDetailRepository _stockTransactionDetailDataService => HostManager.GetRequiredService<IStockTransactionDetailRepository>();
    private IProductRepository _productDataService => HostManager.GetRequiredService<IProductRepository>();
    private IProductGroupRepository _productGroupDataService => HostManager.GetRequiredService<IProductGroupRepository>();
    private IReminderRepository _reminderDataService => HostManager.GetRequiredService<IReminderRepository>();
    /// <summary>
    /// Used for direct queries: duplicate document number checks and detail id lookups. Each caller
    /// creates its own short-lived StocksDbContext and disposes it with using.
    /// </summary>
    private IGenericDbContextFactory<StocksDbContext> contextFactory => HostManager.GetRequiredService<IGenericDbContextFactory<StocksDbContext>>();
    protected IDataActionManager DataActionManager => HostManager.GetRequiredService<IDataActionManager>();

    /// <summary>
    /// Saves the header first, because every detail row needs the created header's Id as its
    /// ReceiptId. It then saves the detail rows, syncs the reminder and raises the Add event. Any
    /// exception, including the duplicate check's, is returned as a failed response rather than
    /// thrown.
    /// </summary>
    public async Task<ServiceResponse<Domain.ReportModels.Invoice>> AddAsync(Domain.ReportModels.Invoice entity, bool autoSave = true)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(entity, nameof(entity));

            // The uniqueness rule only applies when both the receipt type and the document number
            // are non-blank. Invoices with a blank document number are never compared with each
            // other.
            if (!string.IsNullOrWhiteSpace(entity.ReceiptType) && !string.IsNullOrWhiteSpace(entity.DocumentNumber))
            {
                using var ctx = contextFactory.CreateDbContext();
                var duplicate = await ctx.Set<StockTransactionEntity>()
                    .AnyAsync(x =>
                           x.ReceiptType == entity.ReceiptType
                        && x.DocumentNumber == entity.DocumentNumber);

                if (duplicate)
                    throw new InvalidOperationException("Aynı fatura tipinde aynı belge numarası kullanılamaz.");
            }

            var stockTransaction = entity.To(new StockTransactionEntity());
            var headerServiceResponse = await _stockTransactionDataService.AddWithDetailsAsync(stockTransaction);
            // If the header save fails, that response's status is passed on and no details or
            // reminder are written.
            if (!headerServiceResponse.TryGetData(out var createdHeader))
                return ServiceResponseBuilder.FromResult<Domain.ReportModels.Invoice>(headerServiceResponse, null);

            // A null InvoiceDetails list is treated as empty, which saves a header with no lines.
            // Each line takes its date and user name from the saved header, not from the incoming
            // invoice.
            var detailEntities = (entity.InvoiceDetails ?? new List<InvoiceDetail>())
                .Select(d =>
                {
                    var detail = d.To(new StockTransactionDetailEntity());
                    detail.ReceiptId = createdHeader.Id;
                    detail.TransactionDate = createdHeader.TransactionDate;
                    // Quantity goes into exactly one of Entry or Output. For example, a
                    // SalesInvoice line with quantity 5 gets Entry 0 and Output 5, while any type
                    // outside IsSalesInvoiceLike gets Entry 5 and Output 0.
                    detail.Entry = IsSalesInvoiceLike(createdHeader.ReceiptType)
                        ? 0m
                        : d.Quantity;
                    detail.Output = IsSalesInvoiceLike(createdHeader.ReceiptType)
                        ? d.Quantity
                        : 0m;
                    detail.UserName = createdHeader.UserName;
                    return detail;
                })
                .ToList();

            if (detailEntities.Count > 0)
            {
                var detailServiceResponse = await _stockTransactionDetailDataService.AddManyAsync(detailEntities);
                if (!detailServiceResponse.TryGetData())
                    return ServiceResponseBuilder.FromResult<Domain.ReportModels.Invoice>(detailServiceResponse, null);
            }

            // The Id has to be set before SyncInvoiceReminderAsync runs, because that method does
            // nothing for an invoice whose Id is Guid.Empty.
            entity.Id = stockTransaction.Id;
            await SyncInvoiceReminderAsync(entity);

            await DataActionManager.OnDataChanged(this, new DataActionEventArgs(entity, DataActionType.Add, entity.Id));

            // The invoice is reloaded so the response holds stored values plus the product fields
            // that GetByIdAsync fills in.
            return await GetByIdAsync(createdHeader.Id);
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<Domain.ReportModels.Invoice>(ex);
        }
    }

    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<Domain.ReportModels.Invoice, bool>> predicate)
    {
        // The predicate is written against Invoice and converted to a StockTransactionEntity
        // expression, so it only works on members that exist on the header.
        return await _stockTransactionDataService.AnyAsync(predicate.Convert<StockTransactionEntity, Domain.ReportModels.Invoice>());
    }

    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return _stockTransactionDataService.AnyAsync();
    }

    /// <summary>
    /// The invoice fields carry the stock transaction's names, so the filter runs on the headers.
    /// </summary>
    public Task<ServiceResponse<bool>> AnyAsync(string filter) => _stockTransactionDataService.AnyAsync(filter);

    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors) => _stockTransactionDataService.AnyAsync(filterDescriptors);

    /// <summary>
    /// Invoices are read without tracking here as well, so this is the same list as GetAllAsync.
    /// </summary>
    public Task<ServiceResponse<List<Domain.ReportModels.Invoice>>> ReadAllAsync() => GetAllAsync();

    // Faturalar ile birlikte Detaylar geldiği için şimdilik çalıştırılmadı...
    public Task<ServiceResponse<List<Domain.ReportModels.Invoice>>> AddManyAsync(IEnumerable<Domain.ReportModels.Invoice> entities, bool autoSave = true) => throw new NotSupportedException();

    public Task<ServiceResponse<List<Domain.ReportModels.Invoice>>> UpdateManyAsync(IEnumerable<Domain.ReportModels.Invoice> entities, bool autoSave = true) => throw new NotSupportedException();

    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true) => throw new NotSupportedException();

    /// <summary>
    /// Counts headers only. Detail rows do not affect the number.
    /// </summary>
    public Task<ServiceResponse<int>> CountAsync()
    {
        return _stockTransactionDataService.CountAsync();
    }

    /// <summary>
    /// Passes straight to the header repository. No reminder is removed and no data-changed event
    /// is raised here.
    /// </summary>
    public async Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return await _stockTransactionDataService.DeleteAsync(id, autoSave);
    }

    /// <summary>
    /// Loads the header first, because DeleteWithDetailsAsync takes the entity rather than its Id.
    /// If that load fails, a fresh false result is returned instead of the load's error.
    /// </summary>
    public async Task<ServiceResponse<bool>> DeleteWithDetailsAsync(Guid id)
    {
        var existingServiceResponse = await _stockTransactionDataService.GetByIdAsync(id);
        if (!existingServiceResponse.TryGetData(out var existing))
            return ServiceResponseBuilder.FromResult(false);

        return await _stockTransactionDataService.DeleteWithDetailsAsync(existing);
    }

    /// <summary>
    /// Finds other invoices that have the same receipt type and document number. Passing the edited
    /// invoice's Id leaves that invoice out of the results. A null Id is compared as Guid.Empty, so
    /// in that case no stored invoice is left out by Id.
    /// </summary>
    public async Task<ServiceResponse<List<Domain.ReportModels.Invoice>>> FindByAsync(
        string receiptType,
        string documentNumber,
        Guid? invoiceId)
    {
        var serviceResponse = await _stockTransactionDataService.GetListAsync(i =>
            i.ReceiptType == receiptType &&
            i.DocumentNumber == documentNumber &&
            i.Id != (invoiceId ?? Guid.Empty));

        if (!serviceResponse.TryGetData(out var data))
            return ServiceResponseBuilder.FromResult<List<Domain.ReportModels.Invoice>>(serviceResponse, null);

        // Only headers are mapped here, so the returned invoices have no detail lines.
        return ServiceResponseBuilder.FromResult(
            data.Select(e => e.To(new Domain.ReportModels.Invoice())).ToList());
    }

    /// <summary>
    /// Works like FindByAsync, but matches on InvoiceNumber instead of DocumentNumber.
    /// </summary>
    public async Task<ServiceResponse<List<Domain.ReportModels.Invoice>>> FindByInvoiceNumberAsync(
        string receiptType,
        string invoiceNumber,
        Guid? invoiceId)
    {
        var serviceResponse = await _stockTransactionDataService.GetListAsync(i =>
            i.ReceiptType == receiptType &&
            i.InvoiceNumber == invoiceNumber &&
            i.Id != (invoiceId ?? Guid.Empty));

        if (!serviceResponse.TryGetData(out var data))
            return ServiceResponseBuilder.FromResult<List<Domain.ReportModels.Invoice>>(serviceResponse, null);

        return ServiceResponseBuilder.FromResult(
            data.Select(e => e.To(new Domain.ReportModels.Invoice())).ToList());
    }

    /// <summary>
    /// Loads every full invoice through GetAllAsync, then applies the predicate in memory through
    /// AsQueryable. The predicate can therefore use any Invoice member, including details, but its
    /// cost grows with the total number of invoices.
    /// </summary>
    public async Task<ServiceResponse<Domain.ReportModels.Invoice?>> FirstOrDefaultAsync(Expression<Func<Domain.ReportModels.Invoice, bool>> predicate)
    {
        var serviceResponse = await GetAllAsync();

        if (!serviceResponse.TryGetData(out var data))
            return ServiceResponseBuilder.FromResult<Domain.ReportModels.Invoice?>(serviceResponse, null);

        return ServiceResponseBuilder.FromResult(
            data.AsQueryable().FirstOrDefault(predicate));
    }

    /// <summary>
    /// Builds each invoice with a separate GetByIdAsync call per header, so every invoice carries
    /// its details and product fields. The first failed load stops the loop and is returned in
    /// place of the whole list.
    /// </summary>
    public async Task<ServiceResponse<List<Domain.ReportModels.Invoice>>> GetAllAsync()
    {
        var serviceResponse = await _stockTransactionDataService.GetAllAsync();
        if (!serviceResponse.TryGetData(out var data))
            return ServiceResponseBuilder.FromResult<List<Domain.ReportModels.Invoice>>(serviceResponse, null);

        var invoices = new List<Domain.ReportModels.Invoice>();
        foreach (var stockTransaction in data)
        {
            var invoiceServiceResponse = await GetByIdAsync(stockTransaction.Id);
            if (!invoiceServiceResponse.TryGetData(out var invoice))
                return ServiceResponseBuilder.FromResult<List<Domain.ReportModels.Invoice>>(invoiceServiceResponse, null);

            // GetByIdAsync returns a successful null when a header no longer exists, and such
            // entries are skipped.
            if (invoice is not null)
                invoices.Add(invoice);
        }

        return ServiceResponseBuilder.FromResult((List<Domain.ReportModels.Invoice>)invoices);
    }

    /// <summary>
    /// A missing header is a success with null data, not a failure. Detail rows are matched by
    /// ReceiptId and mapped one by one, then product data is added in a single batched pass.
    /// </summary>
    public async Task<ServiceResponse<Domain.ReportModels.Invoice?>> GetByIdAsync(Guid id)
    {
        var serviceResponse = await _stockTransactionDataService.GetByIdAsync(id);
        if (!serviceResponse.TryGetData(out var stockTransaction))
            return ServiceResponseBuilder.FromResult<Domain.ReportModels.Invoice?>(serviceResponse, null);

        if (stockTransaction == null)
            return ServiceResponseBuilder.FromResult<Domain.ReportModels.Invoice>(default);

        var invoice = stockTransaction.To(new Domain.ReportModels.Invoice());
        // These three values are assigned explicitly after the To mapping, so they are always
        // taken from the stored header.
        invoice.InternalId = stockTransaction.InternalId;
        invoice.Remark = stockTransaction.Remark;
        invoice.ShipmentRemark = stockTransaction.ShipmentRemark;

        var stockTransactionDetailsServiceResponse = await _stockTransactionDetailDataService.GetListAsync(
            w => w.ReceiptId != null && w.ReceiptId == id);

        if (!stockTransactionDetailsServiceResponse.TryGetData(out var stockTransactionDetails))
            return ServiceResponseBuilder.FromResult<Domain.ReportModels.Invoice?>(stockTransactionDetailsServiceResponse, null);

        foreach (var stockTransactionDetail in stockTransactionDetails)
        {
            var invoiceDetail = stockTransactionDetail.To(new InvoiceDetail());
            invoice.InvoiceDetails.Add(invoiceDetail);
        }

        await FillInvoiceDetailProductFieldsAsync(invoice.InvoiceDetails);

        return ServiceResponseBuilder.FromResult(invoice);
    }

    /// <summary>
    /// Collects the distinct product ids, loads those products, then loads their distinct product
    /// groups. It then copies the product and group values onto each detail. Lines with no
    /// ProductId, or whose product was not found, keep their values unchanged.
    /// </summary>
    private async Task FillInvoiceDetailProductFieldsAsync(IEnumerable<InvoiceDetail> invoiceDetails)
    {
        var detailList = invoiceDetails.ToList();
        var productIds = detailList
            .Where(d => d.ProductId.HasValue)
            .Select(d => d.ProductId.Value)
            .Distinct()
            .ToList();

        var products = new Dictionary<Guid, ProductEntity>();
        // Ids are queried in chunks of 500 so that each Contains list stays bounded. For example,
        // 1,200 distinct ids give three queries of 500, 500 and 200.
        foreach (var chunk in productIds.Chunk(500))
        {
            var productsServiceResponse = await _productDataService.GetListAsync(x => chunk.Contains(x.Id));
            if (!productsServiceResponse.TryGetData(out var productChunk))
                return;

            foreach (var product in productChunk)
                products[product.Id] = product;
        }

        var productGroupIds = products.Values
            .Where(product => product.ProductGroupId.HasValue)
            .Select(product => product.ProductGroupId.Value)
            .Distinct()
            .ToList();

        var productGroups = new Dictionary<Guid, ProductGroupEntity>();
        foreach (var chunk in productGroupIds.Chunk(500))
        {
            var productGroupsServiceResponse = await _productGroupDataService.GetListAsync(x => chunk.Contains(x.Id));
            if (!productGroupsServiceResponse.TryGetData(out var productGroupChunk))
                return;

            foreach (var productGroup in productGroupChunk)
                productGroups[productGroup.Id] = productGroup;
        }

        foreach (var detail in detailList)
        {
            if (!detail.ProductId.HasValue || !products.TryGetValue(detail.ProductId.Value, out var product))
                continue;

            detail.StockCode = product.ProductCode;
            detail.Barcode = product.BarcodeNumber;
            detail.ProductGroupId = product.ProductGroupId;
            // The group name is null when the product has no group or the group was not found.
            // ProductGroupName then takes the same value.
            detail.ProductGroupDescription = product.ProductGroupId.HasValue && productGroups.TryGetValue(product.ProductGroupId.Value, out var productGroup)
                ? productGroup.GroupName
                : null;
            detail.ProductGroupName = detail.ProductGroupDescription;
            detail.ProductName = product.ProductName;
            detail.ShortName = product.ShortName;
            detail.ProductCode = product.ProductCode;
            detail.Remark1 = product.Remark1;
            detail.Remark2 = product.Remark2;
            detail.SpecialCode1 = product.SpecialCode1;
            detail.SpecialCode2 = product.SpecialCode2;
        }
    }

    /// <summary>
    /// The paging, sorting and filtering in the request run on the headers. The returned page holds
    /// header-only invoices with no detail lines. Total, aggregates and errors are copied
    /// unchanged, so the paging count stays correct.
    /// </summary>
    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        var serviceResponse = await _stockTransactionDataService.GetListAsync(dataSourceRequest);
        if (!serviceResponse.TryGetData(out var dataSourceResultResponse) || dataSourceResultResponse == null)
            return ServiceResponseBuilder.FromResult<DataSourceResult>(serviceResponse, null);

        // Data items that are not StockTransactionEntity are dropped, and a null Data becomes an
        // empty list.
        var invoices = (dataSourceResultResponse.Data as IEnumerable<object> ?? Array.Empty<object>())
            .OfType<StockTransactionEntity>()
            .Select(stockTransaction => stockTransaction.To(new Domain.ReportModels.Invoice()))
            .ToList();

        return ServiceResponseBuilder.FromResult(new DataSourceResult
        {
            Data = invoices,
            Total = dataSourceResultResponse.Total,
            AggregateResults = dataSourceResultResponse.AggregateResults,
            Errors = dataSourceResultResponse.Errors
        });
    }

    /// <summary>
    /// Uses the same duplicate rule as AddAsync, but leaves the invoice being edited out by Id. It
    /// then updates the header and brings the stored detail rows in line with the incoming lines
    /// before syncing the reminder and raising the Edit event.
    /// </summary>
    public async Task<ServiceResponse<Domain.ReportModels.Invoice>> UpdateAsync(Guid id, Domain.ReportModels.Invoice entity, bool autoSave = true)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(entity, nameof(entity));

            if (!string.IsNullOrWhiteSpace(entity.ReceiptType) && !string.IsNullOrWhiteSpace(entity.DocumentNumber))
            {
                using var ctx = contextFactory.CreateDbContext();
                var duplicate = await ctx.Set<StockTransactionEntity>()
                    .AnyAsync(x =>
                           x.Id != id
                        && x.ReceiptType == entity.ReceiptType
                        && x.DocumentNumber == entity.DocumentNumber);

                if (duplicate)
                    throw new InvalidOperationException("Aynı fatura tipinde aynı belge numarası kullanılamaz.");
            }

            var stockTransaction = entity.To(new StockTransactionEntity());
            // The route id overrides any Id carried by the mapped entity, so the header with that
            // id is the one updated.
            stockTransaction.Id = id;
            // Zaman alan doğrulamada navigation graphını güncellemeyelim.
            stockTransaction.Customer = null!;
            var updatedHeaderResponse = await _stockTransactionDataService.UpdateWithDetailsAsync(id, stockTransaction);
            if (!updatedHeaderResponse.TryGetData(out var updatedHeader))
                return ServiceResponseBuilder.FromResult<Domain.ReportModels.Invoice>(updatedHeaderResponse, null);

            // Incoming lines are split by Id. Lines with an Id are treated as existing rows to
            // update, and lines with Guid.Empty are new rows to add.
            var invoiceDetails = (entity.InvoiceDetails ?? new List<InvoiceDetail>()).ToList();
            var incomingDetailIds = invoiceDetails
                .Where(d => d.Id != Guid.Empty)
                .Select(d => d.Id)
                .ToList();

            var existingDetailIds = await GetDetailIdsByReceiptId(id);
            // Stored rows missing from the incoming lines are deleted. For example, stored {A, B,
            // C} and incoming A, C and one new line give: delete B, update A and C, add the new
            // line.
            var detailIdsToDelete = existingDetailIds.Except(incomingDetailIds).ToList();
            if (detailIdsToDelete.Count > 0)
            {
                var deleteDetailsResponse = await _stockTransactionDetailDataService.DeleteManyAsync(detailIdsToDelete);
                if (!deleteDetailsResponse.TryGetData())
                    return ServiceResponseBuilder.FromResult<Domain.ReportModels.Invoice>(deleteDetailsResponse, null);
            }

            // Updated and new rows take the ReceiptId, date, user and Entry/Output split from the
            // updated header. This way a change of receipt type or date reaches every line.
            var updatedDetails = invoiceDetails
                .Where(d => d.Id != Guid.Empty)
                .Select(d =>
                {
                    var detail = d.To(new StockTransactionDetailEntity());
                    detail.Id = d.Id;
                    detail.ReceiptId = id;
                    detail.TransactionDate = updatedHeader.TransactionDate;
                    detail.Entry = IsSalesInvoiceLike(updatedHeader.ReceiptType)
                        ? 0m
                        : d.Quantity;
                    detail.Output = IsSalesInvoiceLike(updatedHeader.ReceiptType)
                        ? d.Quantity
                        : 0m;
                    detail.UserName = updatedHeader.UserName;
                    return detail;
                })
                .ToList();

            if (updatedDetails.Count > 0)
            {
                var updateDetailsResponse = await _stockTransactionDetailDataService.UpdateManyAsync(updatedDetails);
                if (!updateDetailsResponse.TryGetData())
                    return ServiceResponseBuilder.FromResult<Domain.ReportModels.Invoice>(updateDetailsResponse, null);
            }

            var newDetails = invoiceDetails
                .Where(d => d.Id == Guid.Empty)
                .Select(d =>
                {
                    var detail = d.To(new StockTransactionDetailEntity());
                    detail.ReceiptId = id;
                    detail.TransactionDate = updatedHeader.TransactionDate;
                    detail.Entry = IsSalesInvoiceLike(updatedHeader.ReceiptType)
                        ? 0m
                        : d.Quantity;
                    detail.Output = IsSalesInvoiceLike(updatedHeader.ReceiptType)
                        ? d.Quantity
                        : 0m;
                    detail.UserName = updatedHeader.UserName;
                    return detail;
                })
                .ToList();

            if (newDetails.Count > 0)
            {
                var addDetailsResponse = await _stockTransactionDetailDataService.AddManyAsync(newDetails);
                if (!addDetailsResponse.TryGetData())
                    return ServiceResponseBuilder.FromResult<Domain.ReportModels.Invoice>(addDetailsResponse, null);
            }

            // Reminder sync and the Edit event run only after every detail step has succeeded. Any
            // earlier failure returns before them.
            await SyncInvoiceReminderAsync(entity);
            await DataActionManager.OnDataChanged(this, new DataActionEventArgs(entity, DataActionType.Edit, entity.Id));

            return await GetByIdAsync(id);
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<Domain.ReportModels.Invoice>(ex);
        }
    }

    /// <summary>
    /// Keeps one reminder per invoice, matched by TransactionId. A shipped invoice has its reminder
    /// removed. Otherwise a reminder is created, or the existing one is updated with the shipment
    /// date and remark.
    /// </summary>
    private async Task SyncInvoiceReminderAsync(Domain.ReportModels.Invoice invoice)
    {
        if (invoice.Id == Guid.Empty)
            return;

        // The status is compared with "Shipped" ignoring case.
        if (string.Equals(invoice.ShipmentStatus, "Shipped", StringComparison.OrdinalIgnoreCase))
        {
            await DeleteInvoiceReminderIfShipped(invoice);
            return;
        }

        var reminderResponse = await _reminderDataService.FirstOrDefaultAsync(r => r.TransactionId == invoice.Id);
        // If the lookup fails, the reminder is left as it is and the save that called this method
        // still succeeds.
        if (!reminderResponse.TryGetData(out var reminder))
            return;

        if (reminder == null)
        {
            // Without a shipment date, the new reminder falls on today's date.
            var reminderToAdd = new ReminderEntity
            {
                TransactionId = invoice.Id,
                RemindingDate = invoice.ShipmentDate ?? System.DateTime.Today,
                Remark = invoice.ShipmentRemark
            };

            var addReminderResponse = await _reminderDataService.AddAsync(reminderToAdd);
            if (!addReminderResponse.TryGetData(out reminder))
                return;

            return;
        }

        // A null ShipmentDate keeps the existing reminding date, but the remark is always
        // replaced, even with null.
        reminder.RemindingDate = invoice.ShipmentDate ?? reminder.RemindingDate;
        reminder.Remark = invoice.ShipmentRemark;
        await _reminderDataService.UpdateAsync(reminder.Id, reminder);
    }

    /// <summary>
    /// Repeats both the Id check and the shipped check, so calling it for an unsaved or unshipped
    /// invoice does nothing.
    /// </summary>
    private async Task DeleteInvoiceReminderIfShipped(Domain.ReportModels.Invoice invoice)
    {
        if (invoice.Id == Guid.Empty)
            return;

        if (!string.Equals(invoice.ShipmentStatus, "Shipped", StringComparison.OrdinalIgnoreCase))
            return;

        var reminderResponse = await _reminderDataService.FirstOrDefaultAsync(r => r.TransactionId == invoice.Id);
        if (!reminderResponse.TryGetData(out var reminder))
            return;

        if (reminder == null)
            return;

        await _reminderDataService.DeleteAsync(reminder.Id, true);
    }

    /// <summary>
    /// Reads only the Id column of the detail rows for a header. UpdateAsync uses it to decide
    /// which rows to delete.
    /// </summary>
    private async Task<List<Guid>> GetDetailIdsByReceiptId(Guid receiptId)
    {
        using var ctx = contextFactory.CreateDbContext();
        return await ctx.Set<StockTransactionDetailEntity>()
            .Where(x => x.ReceiptId == receiptId)
            .Select(x => x.Id)
            .ToListAsync();
    }

    /// <summary>
    /// Returns true for the three receipt types whose lines are posted as Output, ignoring case.
    /// Any other type, including null, posts lines as Entry.
    /// </summary>
    private static bool IsSalesInvoiceLike(string receiptType)
    {
        return string.Equals(receiptType, "SalesInvoice", StringComparison.OrdinalIgnoreCase)
            || string.Equals(receiptType, "TemporarySalesInvoice", StringComparison.OrdinalIgnoreCase)
            || string.Equals(receiptType, "PurchaseReturnInvoice", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Builds the invoice like GetByIdAsync, but reads details through ReadListAsync. It does not
    /// set InternalId and does not fill the product fields, so lines only carry what the detail
    /// mapping provides.
    /// </summary>
    public async Task<ServiceResponse<Domain.ReportModels.Invoice?>> ReadByIdAsync(Guid id)
    {
        var serviceResponse = await _stockTransactionDataService.ReadByIdAsync(id);
        if (!serviceResponse.TryGetData(out var stockTransaction))
            return ServiceResponseBuilder.FromResult<Domain.ReportModels.Invoice?>(serviceResponse, null);

        if (stockTransaction == null)
            return ServiceResponseBuilder.FromResult<Domain.ReportModels.Invoice>(default);

        var invoice = stockTransaction.To(new Domain.ReportModels.Invoice());
        invoice.Remark = stockTransaction.Remark;
        invoice.ShipmentRemark = stockTransaction.ShipmentRemark;

        var stockTransactionDetailsServiceResponse = await _stockTransactionDetailDataService.ReadListAsync(
            w => w.ReceiptId == id);

        if (!stockTransactionDetailsServiceResponse.TryGetData(out var stockTransactionDetails))
            return ServiceResponseBuilder.FromResult<Domain.ReportModels.Invoice?>(stockTransactionDetailsServiceResponse, null);

        foreach (var stockTransactionDetail in stockTransactionDetails)
        {
            var invoiceDetail = stockTransactionDetail.To(new InvoiceDetail());
            invoice.InvoiceDetails.Add(invoiceDetail);
        }

        return ServiceResponseBuilder.FromResult(invoice);
    }

}
