using Obmerio.Core.Data;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services
{
    public interface ICampaignUsagePersistenceService
    {
        /// <summary>
        /// Replaces existing usages rather than appending to them.
        /// </summary>
        Task<ServiceResponse<bool>> ReplaceUsagesAsync(CampaignUsagePersistenceRequest request);
    }
}
