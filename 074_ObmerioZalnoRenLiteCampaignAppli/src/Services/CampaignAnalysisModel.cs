/*
 * Data shapes that report, per campaign, whether it applied, how often and for how much. Each
 * result also carries the requirements that were checked and quantity suggestions for closing any
 * gaps.
 */
namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Services;

public class CampaignAnalysisResult
{
    public List<CampaignAnalysisCampaignResult> Campaigns { get; set; } = [];
}

public class CampaignAnalysisCampaignResult
{
    public Guid CampaignId { get; set; }
    public string? CampaignCode { get; set; }
    public string? CampaignName { get; set; }
    public string? StatusCode { get; set; }
    public bool IsApplied { get; set; }
    public bool CanBeReapplied { get; set; }
    public int ApplicationCount { get; set; }
    public decimal DiscountAmount { get; set; }

    public List<CampaignAnalysisRequirement> Requirements { get; set; } = [];
    public List<CampaignAnalysisSuggestion> Suggestions { get; set; } = [];
}

public class CampaignAnalysisRequirement
{
    public string? Code { get; set; }
    /// <summary>
    /// ActualValue and RequiredValue hold numeric comparisons, while ExpectedValue holds a
    /// requirement expressed as text.
    /// </summary>
    public decimal? ActualValue { get; set; }
    public decimal? RequiredValue { get; set; }
    public string? ExpectedValue { get; set; }
}

public class CampaignAnalysisSuggestion
{
    public string? TargetEntityType { get; set; }
    public Guid TargetEntityId { get; set; }
    public decimal CurrentQuantity { get; set; }
    public decimal RequiredQuantity { get; set; }

    /// <summary>
    /// The result is never negative: required 5 with current 3 gives 2, while current 6 gives 0.
    /// </summary>
    public decimal MissingQuantity =>
        RequiredQuantity > CurrentQuantity ? RequiredQuantity - CurrentQuantity : 0;
}
