/*
 * Lists the actions of one campaign. Assigning CampaignId reloads the list, and the reload adds an
 * equality filter on that id. Opening an edit or duplicate view passes the id along in the model
 * parameters. Guid.Empty means no campaign is selected, so no filter is added. Product names and
 * rounding-rule choices come from shared caches for the views.
 */
using System.Dynamic;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;

public class ListOfCampaignActionViewModel : ListOfViewModel<Guid, CreateCampaignActionInput, UpdateCampaignActionInput, CampaignActionDto, ICampaignActionAppService>
{
    /// <summary>
    /// Null when the cache entry is missing or is not a List&lt;CodeDisplayName&lt;int?&gt;&gt;.
    /// </summary>
    public List<CodeDisplayName<int?>> ProductNames => DataCache["ProductNames"] as List<CodeDisplayName<int?>>;
    public List<CodeDisplayName<string>> CampaignRoundingRules
    {
        get
        {
            // A missing entry, or one that is not an IEnumerable<object>, gives an empty list.
            // Otherwise each element is read dynamically, so one without Code or DisplayName
            // throws at run time. Every get builds a new list.
            var values = VariablesCache["CampaignRoundingRules"] as IEnumerable<object>;
            if (values == null)
            {
                return new List<CodeDisplayName<string>>();
            }

            return values
                .OfType<dynamic>()
                .Select(x => new CodeDisplayName<string>((string)x.Code, (string)x.DisplayName, true))
                .ToList();
        }
    }

    Guid campaignId = Guid.Empty;
    public Guid CampaignId
    {
        get => campaignId;
        set
        {
            SetProperty(ref campaignId, value);

            // The refresh is started without being awaited. It runs even when the value is
            // unchanged, because SetProperty's result is not checked.
            this.RefreshAsync();
        }
    }

    public ListOfCampaignActionViewModel(ICampaignActionAppService dataService) : base(dataService)
    {
        ListTitleResourceKey = "CampaignAction_ListTitle";
        EditViewName = "EditCampaignAction";
        AddViewName = "AddCampaignAction";
        DuplicateViewName = "AddCampaignAction";
        ListDialogOptions = new Obmerio.Core.Common.DialogOptions() { Size = DialogSize.Large, Height = 540, Width = 900 };


        //Filter (Quick search) Options
        EntityQuickFilterFields = new List<string> { "ActionTypeCode",
                                                     "TargetLevelCode",
                                                     "RoundingRuleCode"
                                                   };
    }

    protected override async Task OnEntityFilter()
    {
        if (this.CampaignId != Guid.Empty)
        {
            this.entityDataSourceRequest.Filters.Add(new FilterDescriptor(nameof(CampaignId), FilterOperator.IsEqualTo, this.CampaignId));
        }

        await base.OnEntityFilter();
    }

    public override async Task<ExpandoObject> OnSetModelParameters(ExpandoObject model, CrudViewMode viewMode)
    {
        var dict = await base.OnSetModelParameters(model, viewMode) ?? new ExpandoObject();
        if (viewMode != CrudViewMode.Add)
        {
            if (this.CampaignId != Guid.Empty)
            {
                // TryAdd keeps any CampaignId the base already placed in the model. Add mode never
                // receives the id from here.
                dict.TryAdd("CampaignId", this.CampaignId);
            }
        }

        return dict;
    }
}
