using Obmerio.Core.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Branches
{
    /// <summary>
    /// Banka Şube Uygulama Servisi Arayüzü
    /// </summary>
    public interface IBankBranchAppService : IAppService<CreateBankBranchInput, UpdateBankBranchInput, BankBranchDto, System.Guid>
    {
        /// <summary>
        /// Kullanılabilir Banka Şubesi listesini döner
        /// </summary>
        Task<ServiceResponse<List<BankBranchDto>>> GetUsableBankBranchesAsync();
    }
}
