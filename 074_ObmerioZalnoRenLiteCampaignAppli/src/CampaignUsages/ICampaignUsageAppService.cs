/*
 * Declares the usage service, where create, update and output all use CampaignUsageDto. Usages can
 * be queried per campaign or per source type code and source id.
 */
using Obmerio.Core.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages
{
    public interface ICampaignUsageAppService : IAppService<CampaignUsageDto, CampaignUsageDto, CampaignUsageDto, Guid>
    {
        Task<ServiceResponse<List<CampaignUsageDto>>> GetByCampaignIdAsync(Guid campaignId);
        Task<ServiceResponse<List<CampaignUsageDto>>> GetBySourceAsync(string sourceTypeCode, Guid sourceId);
    }
}
