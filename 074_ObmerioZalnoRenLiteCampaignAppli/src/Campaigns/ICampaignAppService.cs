/*
 * Declares the campaign service: generic Guid-keyed create, update and read operations plus a
 * query for published campaigns.
 */
using Obmerio.Core.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns
{
    public interface ICampaignAppService : IAppService<CreateCampaignInput, UpdateCampaignInput, CampaignDto, Guid>
    {
        Task<ServiceResponse<List<CampaignDto>>> GetPublishedCampaignsAsync();
    }
}
