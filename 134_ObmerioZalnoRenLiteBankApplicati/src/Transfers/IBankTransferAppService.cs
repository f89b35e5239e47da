using Obmerio.Core.Data;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transfers
{
    /// <summary>
    /// Banka Transfer Uygulama Servisi Arayüzü
    /// </summary>
    public interface IBankTransferAppService : IAppService<CreateBankTransferInput, UpdateBankTransferInput, BankTransferDto, System.Guid>
    {
        /// <summary>
        /// Banka transferini iptal eder.
        /// </summary>
        Task<ServiceResponse<BankTransferDto>> CancelAsync(Guid id, string cancelReason);

        /// <summary>
        /// Banka transferini ters çevirir.
        /// </summary>
        Task<ServiceResponse<BankTransferDto>> ReverseAsync(Guid id, string cancelReason);
    }
}
