/*
 * Serves campaign usage records as DTO lists, looked up either by campaign or by source type and
 * id. The constructor hands the repository to a generic base class and also keeps it for these two
 * queries.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignUsages
{
    public class CampaignUsageAppService : CampaignUsageAppService<
        CampaignUsageDto, CampaignUsageDto, CampaignUsageDto>,
        ICampaignUsageAppService
    {
        /// <summary>
        /// Same repository instance given to the base constructor.
        /// </summary>
        private readonly ICampaignUsageRepository campaignUsageRepository;

        public CampaignUsageAppService(ICampaignUsageRepository campaignUsageRepository)
            : base(campaignUsageRepository)
        {
            this.campaignUsageRepository = campaignUsageRepository;
        }

        public async Task<ServiceResponse<List<CampaignUsageDto>>> GetByCampaignIdAsync(Guid campaignId)
        {
            var entities = await campaignUsageRepository.GetByCampaignIdAsync(campaignId);

            // IsSuccess is always true here; a null repository result becomes an empty list, and
            // each entity is copied into a fresh DTO through EntityToModel.
            return new ServiceResponse<List<CampaignUsageDto>>
            {
                IsSuccess = true,
                Data = entities?.Select(e => e.EntityToModel(new CampaignUsageDto())).ToList()
                       ?? new List<CampaignUsageDto>()
            };
        }

        /// <summary>
        /// Filters on the pair of source type code and source id, and maps the results the same way
        /// as GetByCampaignIdAsync.
        /// </summary>
        public async Task<ServiceResponse<List<CampaignUsageDto>>> GetBySourceAsync(string sourceTypeCode, Guid sourceId)
        {
            var entities = await campaignUsageRepository.GetBySourceAsync(sourceTypeCode, sourceId);

            return new ServiceResponse<List<CampaignUsageDto>>
            {
                IsSuccess = true,
                Data = entities?.Select(e => e.EntityToModel(new CampaignUsageDto())).ToList()
                       ?? new List<CampaignUsageDto>()
            };
        }
    }
}
