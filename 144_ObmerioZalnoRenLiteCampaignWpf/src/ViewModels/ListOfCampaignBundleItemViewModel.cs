/*
 * Lists a campaign's bundle items. Setting CampaignId triggers a refresh, and the refresh filters
 * on that id unless it is Guid.Empty. Non-Add views get the id in their model parameters. Quick
 * search covers only TargetEntityType.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignBundleItems;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;

public class ListOfCampaignBundleItemViewModel : ListOfViewModel<Guid, CreateCampaignBundleItemInput, UpdateCampaignBundleItemInput, CampaignBundleItemDto, ICampaignBundleItemAppService>

{
    Guid campaignId = Guid.Empty;
    public Guid CampaignId
    {
        get => campaignId;
        set
        {
            SetProperty(ref campaignId, value);
            // Not awaited, so the setter returns before the reload finishes.
            this.RefreshAsync();
        }
    }

    public ListOfCampaignBundleItemViewModel(ICampaignBundleItemAppService dataService) : base(dataService)
    {
        ListTitleResourceKey = "CampaignBundleItem_ListTitle";
        EditViewName = "EditCampaignBundleItem";
        AddViewName = "AddCampaignBundleItem";
        DuplicateViewName = "AddCampaignBundleItem";
        ListDialogOptions = new Obmerio.Core.Common.DialogOptions() { Size = DialogSize.Large, Height = 520, Width = 820 };

        // Filter (Quick search) Options
        EntityQuickFilterFields = new List<string> { "TargetEntityType" };
    }

    protected override async Task OnEntityFilter()
    {
        if (this.CampaignId != Guid.Empty)
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor(nameof(CampaignId), FilterOperator.IsEqualTo, this.CampaignId));

        await base.OnEntityFilter();
    }

    public override async Task<System.Dynamic.ExpandoObject> OnSetModelParameters(System.Dynamic.ExpandoObject model, CrudViewMode viewMode)
    {
        // A null result from the base is replaced with an empty ExpandoObject so the id can still
        // be set.
        var dict = await base.OnSetModelParameters(model, viewMode) ?? new System.Dynamic.ExpandoObject();
        if (viewMode != CrudViewMode.Add)
        {
            if (this.CampaignId != Guid.Empty)
            {
                ((IDictionary<string, object>)dict)["CampaignId"] = this.CampaignId;
            }
        }

        return dict;
    }
}
