using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;
using Obmerio.Wpf.Helpers;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views.Helpers;

/// <summary>
/// Opens campaigns in the compact campaign editor (AddOrEditCampaignCompact).
/// </summary>
public static class CampaignHelpers
{
    /// <summary>
    /// Opens the compact editor on the given campaign; campaigns are the rows it was chosen from.
    /// </summary>
    public static Task EditCampaignAsync(IReadOnlyList<CampaignViewModel> campaigns, CampaignDto campaign)
        => AppCommands.ShowEditView("AddOrEditCampaignCompact", campaign.Id);
}
