/*
 * Pairs a campaign scope DTO with display strings for its target entity type and id, both fixed at
 * construction. The scope type and include/exclude codes are not copied; each read goes through to
 * the wrapped DTO.
 */
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignScopes;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;

public class CampaignScopeDisplayItem
{
    public CampaignScopeDisplayItem(CampaignScopeDto scope, string targetEntityTypeDisplay, string targetEntityIdDisplay)
    {
        Scope = scope;
        TargetEntityTypeDisplay = targetEntityTypeDisplay;
        TargetEntityIdDisplay = targetEntityIdDisplay;
    }

    public CampaignScopeDto Scope { get; }

    public string ScopeTypeCode => Scope.ScopeTypeCode;

    public string IncludeOrExcludeCode => Scope.IncludeOrExcludeCode;

    public string TargetEntityTypeDisplay { get; }

    public string TargetEntityIdDisplay { get; }
}
