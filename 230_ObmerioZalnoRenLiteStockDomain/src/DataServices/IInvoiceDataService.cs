/*
 * Declares data access for Invoice report models keyed by int, adding searches and a delete whose
 * results come wrapped in ServiceResponse.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Stock.Domain.ReportModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices
{
    public interface IInvoiceDataService: IDataService<Invoice, int>, IListDataService<Invoice, int>, IBaseDataService
    {      
       Task<ServiceResponse<List<Invoice>>> FindByAsync(string receiptType, string documentNumber, int? invoiceId);
        Task<ServiceResponse<List<Invoice>>> FindByInvoiceNumberAsync(string receiptType, string invoiceNumber, int? invoiceId);
        /// <summary>
        /// Takes only the int id, whereas the stock transaction version takes the whole entity.
        /// </summary>
        Task<ServiceResponse<bool>> DeleteWithDetailsAsync(int id);

    }
}
