using Obmerio.Core.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Telerik.DataSource;
using Obmerio.ZalnoRen.Lite.Invoice.Domain.ReportModels;

namespace Obmerio.ZalnoRen.Lite.Invoice.Domain.Repositories
{
    /// <summary>
    /// Invoices (stock transaction headers with their lines).
    /// </summary>
    public interface IInvoiceRepository : IListBaseRepository
    {
        Task<ServiceResponse<ReportModels.Invoice>> GetByIdAsync(Guid id);
        Task<ServiceResponse<ReportModels.Invoice>> ReadByIdAsync(Guid id);
        Task<ServiceResponse<ReportModels.Invoice>> AddAsync(ReportModels.Invoice entity, bool autoSave = true);
        Task<ServiceResponse<List<ReportModels.Invoice>>> AddManyAsync(IEnumerable<ReportModels.Invoice> entities, bool autoSave = true);
        Task<ServiceResponse<ReportModels.Invoice>> UpdateAsync(Guid id, ReportModels.Invoice entity, bool autoSave = true);
        Task<ServiceResponse<List<ReportModels.Invoice>>> UpdateManyAsync(IEnumerable<ReportModels.Invoice> entities, bool autoSave = true);
        Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true);
        Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true);
        Task<ServiceResponse<List<ReportModels.Invoice>>> GetAllAsync();
        Task<ServiceResponse<List<ReportModels.Invoice>>> ReadAllAsync();
        Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest);
        Task<ServiceResponse<bool>> AnyAsync();
        Task<ServiceResponse<int>> CountAsync();

        /// <summary>
        /// Invoices of this receipt type with this document number, other than invoiceId.
        /// </summary>
        Task<ServiceResponse<List<ReportModels.Invoice>>> FindByAsync(string receiptType, string documentNumber, Guid? invoiceId);

        /// <summary>
        /// Invoices of this receipt type with this invoice number, other than invoiceId.
        /// </summary>
        Task<ServiceResponse<List<ReportModels.Invoice>>> FindByInvoiceNumberAsync(string receiptType, string invoiceNumber, Guid? invoiceId);

        /// <summary>
        /// Deletes the invoice with its lines and the records written for it.
        /// </summary>
        Task<ServiceResponse<bool>> DeleteWithDetailsAsync(Guid id);
    }
}
