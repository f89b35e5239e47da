using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;

/// <summary>
/// A campaign row handed to the compact editor helpers.
/// </summary>
public class CampaignViewModel(CampaignDto campaign)
{
    public CampaignDto Campaign { get; } = campaign;
}
