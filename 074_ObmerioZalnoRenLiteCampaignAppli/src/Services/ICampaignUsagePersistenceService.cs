using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services
{
    public interface ICampaignUsagePersistenceService
    {
        /// <summary>
        /// Replaces existing usages rather than appending to them.
        /// </summary>
        Task<ServiceResponse<bool>> ReplaceUsagesAsync(CampaignUsagePersistenceRequest request);

        /// <summary>
        /// The usages recorded for one source document, as the invoice screen reloads them.
        /// </summary>
        Task<ServiceResponse<List<CampaignUsageDto>>> GetUsagesAsync(string sourceTypeCode, Guid sourceId);
    }
}
