using Obmerio.Core.Data;
using System;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions
{
    /// <summary>
    /// Banka Hareketleri Uygulama Servisi Arayüzü
    /// </summary>
    public interface IBankTransactionAppService : IAppService<CreateBankTransactionInput, UpdateBankTransactionInput, BankTransactionDto, System.Guid>
    {
        /// <summary>
        /// Banka hareket detay listesi
        /// </summary>
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);

        /// <summary>
        /// Banka hareketini mutabık olarak işaretler.
        /// </summary>
        Task<ServiceResponse<BankTransactionDto>> MarkAsReconciledAsync(Guid id);

        /// <summary>
        /// Banka hareketinin mutabakat işaretini kaldırır.
        /// </summary>
        Task<ServiceResponse<BankTransactionDto>> ClearReconciliationAsync(Guid id);

        /// <summary>
        /// Banka hareketini iptal eder.
        /// </summary>
        Task<ServiceResponse<BankTransactionDto>> CancelAsync(Guid id, string cancelReason);

        /// <summary>
        /// Banka hareketini ters çevirir (reverse).
        /// </summary>
        Task<ServiceResponse<BankTransactionDto>> ReverseAsync(Guid id, string cancelReason);
    }
}
