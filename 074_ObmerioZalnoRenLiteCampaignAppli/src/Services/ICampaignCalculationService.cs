/*
 * Declares campaign calculation: one request type feeds both a calculation and an analysis, each
 * returning its own result type.
 */
using Obmerio.Core.Data;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services
{
    public interface ICampaignCalculationService
    {
        Task<ServiceResponse<CampaignCalculationResult>> CalculateAsync(CampaignCalculationRequest request);
        Task<ServiceResponse<CampaignAnalysisResult>> AnalyzeAsync(CampaignCalculationRequest request);
    }
}
