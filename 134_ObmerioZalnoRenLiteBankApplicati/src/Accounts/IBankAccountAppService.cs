using Obmerio.Core.Data;
using System.Threading.Tasks;
using System.Collections.Generic;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Accounts
{
    /// <summary>
    /// Banka Hesapları Uygulama Servisi Arayüzü
    /// </summary>
    public interface IBankAccountAppService : IAppService<CreateBankAccountInput, UpdateBankAccountInput, BankAccountDto, System.Guid>
    {
        /// <summary>
        /// Kullanılabilir banka hesaplarının listesini döner.
        /// </summary>
        Task<ServiceResponse<List<BankAccountDto>>> GetUsableBankAccountsAsync();

        /// <summary>
        /// Banka hesap detay listesi
        /// </summary>
        Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
    }
}
