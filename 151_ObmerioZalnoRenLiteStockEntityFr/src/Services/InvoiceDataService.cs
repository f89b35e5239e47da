/*
 * Stores and reads invoices as stock transaction headers (StockTransactionEntity) with their lines
 * (StockTransactionDetailEntity), going through the stock transaction and detail data services
 * instead of a table of its own. On a write it checks that the receipt type and document number
 * pair is unused, saves the header, builds each line's Entry or Output from the header's receipt
 * type, updates the linked reminder from the shipment fields, and then reloads the invoice with
 * GetByIdAsync. On a read it builds an Invoice from one header plus every detail whose ReceiptId
 * matches it. Failures from the underlying services come back as ServiceResponse results, and
 * AddAsync and UpdateAsync also turn thrown exceptions into responses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Stock.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Services
{
    public class InvoiceDataService : IInvoiceDataService
    {
        /// <summary>
        /// Each of these properties asks HostManager for the service every time it is read, so the
        /// class keeps no instance fields.
        /// </summary>
        private IStockTransactionDataService _stockTransactionDataService => HostManager.GetRequiredService<IStockTransactionDataService>();
        private IStockTransactionDetailDataService _stockTransactionDetailDataService => HostManager.GetRequiredService<IStockTransactionDetailDataService>();
        private IReminderDataService _reminderDataService => HostManager.GetRequiredService<IReminderDataService>();
        /// <summary>
        /// Used only for short direct queries; every context made from it is disposed by a using
        /// declaration at the end of its scope.
        /// </summary>
        private IRuntimeDbContextFactory contextFactory => HostManager.GetRequiredService<IRuntimeDbContextFactory>();

        public async Task<ServiceResponse<Invoice>> AddAsync(Invoice entity, bool autoSave = true)
        {
            try
            {
                ArgumentNullException.ThrowIfNull(entity, nameof(entity));

                // Doküman numarası unique kontrolü (aynı belge tipinde)
                if (!string.IsNullOrWhiteSpace(entity.ReceiptType) && !string.IsNullOrWhiteSpace(entity.DocumentNumber))
                {
                    using var ctx = contextFactory.CreateDbContext();
                    var exists = await ctx.Set<StockTransactionEntity>()
                        .AnyAsync(x => x.ReceiptType == entity.ReceiptType && x.DocumentNumber == entity.DocumentNumber);
                    if (exists)
                        throw new InvalidOperationException("Aynı fatura tipinde aynı belge numarası kullanılamaz.");
                }

                var header = entity.To<Invoice, StockTransactionEntity>(new StockTransactionEntity());
                var headerResponse = await _stockTransactionDataService.AddWithDetailsAsync(header);
                // If the header cannot be saved, no lines are written and the header service's
                // failure is returned as is.
                if (!headerResponse.TryGetData(out var createdHeader))
                    return ServiceResponseBuilder.FromResult<Invoice>(headerResponse);

                // A null InvoiceDetails is treated as an empty list, so an invoice with only a
                // header still saves.
                var details = (entity.InvoiceDetails ?? new List<InvoiceDetail>())
                    .Select(d =>
                    {
                        var detail = d.To<InvoiceDetail, StockTransactionDetailEntity>(new StockTransactionDetailEntity());
                        detail.ReceiptId = createdHeader.Id;
                        detail.TransactionDate = createdHeader.TransactionDate;
                        // varsayılan olarak çıkış olarak kabul etmek için aşağıdaki gibi ayarlıyoruz...
                        detail.Entry = IsSalesInvoiceLike(createdHeader.ReceiptType) ? 0 : d.Quantity;
                        detail.Output = IsSalesInvoiceLike(createdHeader.ReceiptType) ? d.Quantity : 0;
                        detail.UserName = createdHeader.UserName;
                        return detail;
                    })
                    .ToList();

                // The detail service is not called when there are no lines.
                if (details.Count > 0)
                {
                    var detailResponse = await _stockTransactionDetailDataService.AddManyAsync(details);
                    // On failure the header saved above is not removed here. Only the detail
                    // service's response is returned.
                    if (!detailResponse.TryGetData())
                        return ServiceResponseBuilder.FromResult<Invoice>(detailResponse);
                }

                // created is the caller's own object, so the Id set on the next line also shows up
                // on the invoice that was passed in. SyncInvoiceReminderAsync does nothing unless
                // that Id is positive.
                var created = entity;
                created.Id = header.Id;

                // Sevkiyat bilgisi girilmişse bir kez hatırlatıcı kaydı (aynı kaydı güncelle)
                await SyncInvoiceReminderAsync(created);

                // Created fatura bilgisi
                var invoiceCreatedResult = await GetByIdAsync(createdHeader.Id);

                // Reloaded from storage so the caller gets the saved header and lines, not the
                // input object.
                return invoiceCreatedResult;
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<Invoice>(ex);
            }
        }

        /// <summary>
        /// Hatırlatıcı kaydını açılan faturadaki sevkiyat bilgileriyle günceller.
        /// Aynı fatura ile bağlı bir kayıt varsa tarih/not bilgileri değiştirilir.
        /// </summary>
        private async Task SyncInvoiceReminderAsync(Invoice invoice)
        {
            // An unsaved invoice (Id zero or less) has no reminder to match, so nothing is done.
            if (invoice.Id <= 0)
                return;

            // A shipped invoice only has its reminder removed. It never gets a new one.
            if (string.Equals(invoice.ShipmentStatus, "Shipped", StringComparison.OrdinalIgnoreCase))
            {
                await DeleteInvoiceReminderIfShipped(invoice);
                return;
            }

            var existingResponse = await _reminderDataService.FirstOrDefaultAsync(r => r.TransactionId == invoice.Id);
            // If the lookup fails, the reminder is left as it is and no error reaches the caller.
            if (!existingResponse.TryGetData(out var existingReminder))
                return;

            // No reminder yet, so one is created. With ShipmentDate null, RemindingDate becomes
            // DateTime.Today.
            if (existingReminder == null)
            {

                await _reminderDataService.AddAsync(new ReminderEntity
                {
                    TransactionId = invoice.Id,
                    RemindingDate = invoice.ShipmentDate ?? DateTime.Today,
                    Remark = invoice.ShipmentRemark
                });

                return;
            }

            // A null ShipmentDate keeps the old date. Remark is always replaced, even with null.
            existingReminder.RemindingDate = invoice.ShipmentDate ?? existingReminder.RemindingDate;
            existingReminder.Remark = invoice.ShipmentRemark;
            await _reminderDataService.UpdateAsync(existingReminder.Id, existingReminder);

            await Task.CompletedTask;
        }

        /// <summary>
        /// Sevkiyatı yapılmış faturaya bağlı hatırlatıcı kaydını siler.
        /// </summary>
        private async Task DeleteInvoiceReminderIfShipped(Invoice invoice)
        {
            // These guards repeat the caller's conditions, so a direct call for an unsaved or
            // unshipped invoice deletes nothing.
            if (invoice.Id <= 0)
                return;

            if (!string.Equals(invoice.ShipmentStatus, "Shipped", StringComparison.OrdinalIgnoreCase))
                return;

            var existingResponse = await _reminderDataService.FirstOrDefaultAsync(r => r.TransactionId == invoice.Id);
            if (!existingResponse.TryGetData(out var existingReminder))
                return;

            if (existingReminder is null)
                return;

            // Sevkiyat yapıldığına dair hatırlatıcı artık görünmesin...
            await _reminderDataService.DeleteAsync(existingReminder.Id);
        }

        /// <summary>
        /// Updates the header, then brings its stored lines in line with the incoming list by
        /// deleting, updating and adding, then updates the reminder and reloads the invoice.
        /// </summary>
        public async Task<ServiceResponse<Invoice>> UpdateAsync(int id, Invoice entity, bool autoSave = true)
        {
            try
            {
                ArgumentNullException.ThrowIfNull(entity, nameof(entity));

                // Duplicate kontrol (kendi kaydı hariç)
                if (!string.IsNullOrWhiteSpace(entity.ReceiptType) && !string.IsNullOrWhiteSpace(entity.DocumentNumber))
                {
                    using var ctx = contextFactory.CreateDbContext();
                    var exists = await ctx.Set<StockTransactionEntity>()
                        .AnyAsync(x => x.Id != id && x.ReceiptType == entity.ReceiptType && x.DocumentNumber == entity.DocumentNumber);
                    if (exists)
                        throw new InvalidOperationException("Aynı fatura tipinde aynı belge numarası kullanılamaz.");
                }

                var header = entity.To<Invoice, StockTransactionEntity>(new StockTransactionEntity());
                // The route id wins over any Id carried by the incoming invoice.
                header.Id = id;
                var headerResponse = await _stockTransactionDataService.UpdateWithDetailsAsync(id, header);
                if (!headerResponse.TryGetData(out var updatedHeader))
                    return ServiceResponseBuilder.FromResult<Invoice>(headerResponse);

                // Detayları header'ın Id'si üzerinden yeniden yaz (ReceiptId = header.Id)
                var incomingDetails = (entity.InvoiceDetails ?? new List<InvoiceDetail>()).ToList();

                // Read before any line changes, so it reflects the lines stored before this
                // update.
                var existingIds = await GetDetailIdsByReceiptId(id);
                var incomingKeptIds = incomingDetails.Where(d => d.Id != 0).Select(d => d.Id).ToList();

                // 1) Silinen detaylar
                var forDeleteIds = existingIds.Except(incomingKeptIds).ToList();
                if (forDeleteIds.Count > 0)
                {
                    var deleteResponse = await _stockTransactionDetailDataService.DeleteManyAsync(forDeleteIds);
                    if (!deleteResponse.TryGetData()) return ServiceResponseBuilder.FromResult<Invoice>(deleteResponse);
                }

                // 2) Güncellenecek (Id != 0)
                var toUpdate = incomingDetails
                    .Where(d => d.Id != 0)
                    .Select(d =>
                    {
                        var detail = d.To<InvoiceDetail, StockTransactionDetailEntity>(new StockTransactionDetailEntity());
                        // Keeping the incoming Id makes the update target the existing row.
                        detail.Id = d.Id;
                        detail.ReceiptId = id;
                        detail.TransactionDate = updatedHeader.TransactionDate;
                        // Recomputed from the updated header, so changing the receipt type moves
                        // every kept line's quantity between Entry and Output.
                        detail.Entry = IsSalesInvoiceLike(updatedHeader.ReceiptType) ? 0 : d.Quantity;
                        detail.Output = IsSalesInvoiceLike(updatedHeader.ReceiptType) ? d.Quantity : 0;
                        detail.UserName = updatedHeader.UserName;
                        return detail;
                    }).ToList();

                if (toUpdate.Count > 0)
                {
                    var updateResponse = await _stockTransactionDetailDataService.UpdateManyAsync(toUpdate);
                    if (!updateResponse.TryGetData()) return ServiceResponseBuilder.FromResult<Invoice>(updateResponse);
                }

                // 3) Yeni (Id == 0)
                var toAdd = incomingDetails
                    .Where(d => d.Id == 0)
                    .Select(d =>
                    {
                        var detail = d.To<InvoiceDetail, StockTransactionDetailEntity>(new StockTransactionDetailEntity());
                        // New lines get no Id from the input and are attached to the route id.
                        detail.ReceiptId = id;
                        detail.TransactionDate = updatedHeader.TransactionDate;
                        detail.Entry = IsSalesInvoiceLike(updatedHeader.ReceiptType) ? 0 : d.Quantity;
                        detail.Output = IsSalesInvoiceLike(updatedHeader.ReceiptType) ? d.Quantity : 0;
                        detail.UserName = updatedHeader.UserName;
                        return detail;
                    }).ToList();

                if (toAdd.Count > 0)
                {
                    var addResponse = await _stockTransactionDetailDataService.AddManyAsync(toAdd);
                    if (!addResponse.TryGetData()) return ServiceResponseBuilder.FromResult<Invoice>(addResponse);
                }

                // Updated fatura bilgisi
                await SyncInvoiceReminderAsync(entity);
                // Reloaded so the response shows the stored state after all three line steps.
                var updatedTransaction = await GetByIdAsync(id);

                return updatedTransaction;
            }
            catch (Exception ex)
            {
                return ServiceResponseBuilder.FromException<Invoice>(ex);
            }
        }

        /// <summary>
        /// Removes only through the header service. No line or reminder handling happens here.
        /// </summary>
        public async Task<ServiceResponse<bool>> DeleteAsync(int id, bool autoSave = true)
        {
            return await _stockTransactionDataService.DeleteAsync(id, autoSave);
        }

        public async Task<ServiceResponse<bool>> DeleteWithDetailsAsync(int id)
        {
            var headerResponse = await _stockTransactionDataService.GetByIdAsync(id);
            // A failed header lookup gives a plain false result, and the header service's error is
            // not passed on.
            if (!headerResponse.TryGetData(out var header))
                return ServiceResponseBuilder.FromResult(false);

            var result = await _stockTransactionDataService.DeleteWithDetailsAsync(header);
            return result;
        }

        /// <summary>
        /// Returns only Ids, read through a short-lived context of its own.
        /// </summary>
        private async Task<List<int>> GetDetailIdsByReceiptId(int receiptId)
        {
            using var ctx = contextFactory.CreateDbContext();
            return await ctx.Set<StockTransactionDetailEntity>()
                .Where(x => x.ReceiptId == receiptId)
                .Select(x => x.Id)
                .ToListAsync();
        }

        /// <summary>
        /// These three types count as stock leaving. The comparison ignores case, and null matches
        /// none of them.
        /// </summary>
        private static bool IsSalesInvoiceLike(string? receiptType)
        {
            return string.Equals(receiptType, "SalesInvoice", StringComparison.OrdinalIgnoreCase)
                   || string.Equals(receiptType, "TemporarySalesInvoice", StringComparison.OrdinalIgnoreCase)
                   || string.Equals(receiptType, "PurchaseReturnInvoice", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Loads every invoice with its lines, then applies the predicate in memory. It returns
        /// null data when nothing matches.
        /// </summary>
        public async Task<ServiceResponse<Invoice>> FirstOrDefaultAsync(Expression<Func<Invoice, bool>> predicate)
        {
            var response = await GetAllAsync();
            if (!response.TryGetData(out var entities))
                return ServiceResponseBuilder.FromResult<Invoice>(response);

            return ServiceResponseBuilder.FromResult(entities.AsQueryable().FirstOrDefault(predicate));
        }

        public async Task<ServiceResponse<List<Invoice>>> GetAllAsync()
        {
            var headersResponse = await _stockTransactionDataService.GetAllAsync();
            if (!headersResponse.TryGetData(out var headers))
                return ServiceResponseBuilder.FromResult<List<Invoice>>(headersResponse);

            var result = new List<Invoice>();
            // Each header is loaded again through GetByIdAsync, which costs two service calls per
            // invoice. The first failure aborts the whole list.
            foreach (var h in headers)
            {
                var invoiceResponse = await GetByIdAsync(h.Id);
                if (!invoiceResponse.TryGetData(out var invoice))
                    return ServiceResponseBuilder.FromResult<List<Invoice>>(invoiceResponse);
                if (invoice != null)
                    result.Add(invoice);
            }

            return ServiceResponseBuilder.FromResult(result);
        }

        public async Task<ServiceResponse<Invoice>> GetByIdAsync(int id)
        {
            var headerResponse = await _stockTransactionDataService.GetByIdAsync(id);
            if (!headerResponse.TryGetData(out var header))
                return ServiceResponseBuilder.FromResult<Invoice>(headerResponse);

            // Not found gives a successful response with null data, separate from a service error.
            if (header is null)
                return ServiceResponseBuilder.FromResult<Invoice>(null);

            var invoice = header.To<StockTransactionEntity, Invoice>(new Invoice());

            // Lines are found by ReceiptId, the same link AddAsync and UpdateAsync set.
            var detailsResponse = await _stockTransactionDetailDataService.GetListAsync(x => x.ReceiptId == id);
            if (!detailsResponse.TryGetData(out var details))
                return ServiceResponseBuilder.FromResult<Invoice>(detailsResponse);

            foreach (var d in details)
            {
                var detail = d.To<StockTransactionDetailEntity, InvoiceDetail>(new InvoiceDetail());
                invoice.InvoiceDetails.Add(detail);
            }

            return ServiceResponseBuilder.FromResult(invoice);
        }

        /// <summary>
        /// Bulk writes are rejected, so invoices with lines have to go through AddAsync or
        /// UpdateAsync one at a time.
        /// </summary>
        public Task<ServiceResponse<List<Invoice>>> AddManyAsync(IEnumerable<Invoice> entities, bool autoSave = true)
        {
            // Faturalar ile birlikte Detaylar geldiği için şimdilik çalıştırılmadı...
            throw new NotSupportedException();
        }

        public Task<ServiceResponse<List<Invoice>>> UpdateManyAsync(IEnumerable<Invoice> entities, bool autoSave = true)
        {
            // Faturalar ile birlikte Detaylar geldiği için şimdilik çalıştırılmadı...
            throw new NotSupportedException();
        }

        public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<int> ids, bool autoSave = true)
        {
            // Faturalar ile birlikte Detaylar geldiği için şimdilik çalıştırılmadı...
            throw new NotSupportedException();
        }

        public Task<ServiceResponse<List<Invoice>>> GetListAsync(Expression<Func<Invoice, bool>> predicate)
        {
            // Faturalar ile birlikte Detaylar geldiği için şimdilik çalıştırılmadı...
            throw new NotSupportedException();
        }

        public Task<ServiceResponse<int>> SaveChangesAsync()
        {
            // Faturalar ile birlikte Detaylar geldiği için şimdilik çalıştırılmadı...
            throw new NotSupportedException();
        }

        public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<Invoice, bool>> predicate)
        {
            return await _stockTransactionDataService.AnyAsync();
        }

        public Task<ServiceResponse<bool>> AnyAsync()
        {
            return _stockTransactionDataService.AnyAsync();
        }

        public async Task<ServiceResponse<int>> CountAsync()
        {
            return await _stockTransactionDataService.CountAsync();
        }

        /// <summary>
        /// Finds other headers with the same receipt type and document number. A null invoiceId
        /// compares against Id 0. Results are headers only, without lines.
        /// </summary>
        public async Task<ServiceResponse<List<Invoice>>> FindByAsync(string? receiptType, string? documentNumber, int? invoiceId)
        {
            var listResult = await _stockTransactionDataService.GetListAsync(i => i.ReceiptType == receiptType && i.DocumentNumber == documentNumber && i.Id != (invoiceId ?? 0));
            if (!listResult.TryGetData(out var invoices))
                return ServiceResponseBuilder.FromResult<List<Invoice>>(listResult);

            return ServiceResponseBuilder.FromResult(invoices.Select(e => e.To<StockTransactionEntity, Invoice>(new Invoice())).ToList());
        }

        /// <summary>
        /// Same as FindByAsync, but matches on InvoiceNumber instead of DocumentNumber.
        /// </summary>
        public async Task<ServiceResponse<List<Invoice>>> FindByInvoiceNumberAsync(string? receiptType, string? invoiceNumber, int? invoiceId)
        {
            var listResult = await _stockTransactionDataService.GetListAsync(i => i.ReceiptType == receiptType && i.InvoiceNumber == invoiceNumber && i.Id != (invoiceId ?? 0));
            if (!listResult.TryGetData(out var invoices))
                return ServiceResponseBuilder.FromResult<List<Invoice>>(listResult);

            return ServiceResponseBuilder.FromResult(invoices.Select(e => e.To<StockTransactionEntity, Invoice>(new Invoice())).ToList());
        }

        /// <summary>
        /// The Telerik request is passed straight to the stock transaction service, and its rows
        /// are returned without mapping to Invoice.
        /// </summary>
        public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
        {
            return await _stockTransactionDataService.GetListAsync(dataSourceRequest);
        }
    }
}
