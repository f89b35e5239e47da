/*
 * Reuses ListOfCampaignViewModel, changing only the title resource key, and passes both services
 * to the base constructor.
 */
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;

public class ListOfCampaignStandardViewModel : ListOfCampaignViewModel
{
	public ListOfCampaignStandardViewModel(Application.Contracts.Campaigns.ICampaignAppService dataService, ICampaignActionAppService campaignActionDataService)
		: base (dataService, campaignActionDataService)
	{
		ListTitleResourceKey = "Campaign_StandardList";
	}
}
