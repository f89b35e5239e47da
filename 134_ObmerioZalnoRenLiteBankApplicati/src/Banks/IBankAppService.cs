using Obmerio.Core.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Banks
{
    /// <summary>
    /// Banka Uygulama Servisi Arayüzü
    /// </summary>
    public interface IBankAppService : IAppService<CreateBankInput, UpdateBankInput, BankDto, System.Guid>
    {
        /// <summary>
        /// Kullanılabilir Banka listesini döner
        /// </summary>
        Task<ServiceResponse<List<BankDto>>> GetUsableBanksAsync();
    }
}
