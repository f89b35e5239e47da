/*
 * Lists the scope entries of one campaign and works like the condition list: a CampaignId change
 * reloads the list, the request is filtered by that id, and add or duplicate dialogs receive it.
 * Five lookups come from DataCache and the sales channels come from VariablesCache.
 */
using System.Dynamic;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignScopes;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;

public class ListOfCampaignScopeViewModel : ListOfViewModel<Guid, CreateCampaignScopeInput, UpdateCampaignScopeInput, CampaignScopeDto, ICampaignScopeAppService>
{
	private Guid campaignId;

	public List<CodeDisplayName<int?>> ProductNames
	{
		get
		{
			var obj = DataCache["ProductNames"];
			// All five DataCache getters use as, so a missing or mistyped entry gives null rather
			// than an empty list.
			return obj as List<CodeDisplayName<int?>>;
		}
	}

	public List<CodeDisplayName<int?>> CustomerNames
	{
		get
		{
			var obj = DataCache["CustomerNames"];
			return obj as List<CodeDisplayName<int?>>;
		}
	}

	public List<CodeDisplayName<int?>> ProductGroups
	{
		get
		{
			var obj = DataCache["ProductGroups"];
			return obj as List<CodeDisplayName<int?>>;
		}
	}

	public List<CodeDisplayName<int?>> ProductBrands
	{
		get
		{
			var obj = DataCache["ProductBrands"];
			return obj as List<CodeDisplayName<int?>>;
		}
	}

	public List<CodeDisplayName<int?>> CustomerGroups
	{
		get
		{
			var obj = DataCache["CustomerGroups"];
			return obj as List<CodeDisplayName<int?>>;
		}
	}

	public List<CodeDisplayName<string>> CampaignSalesChannels
	{
		get
		{
			// Returns an empty list unless the entry is a sequence of objects. The items are then
			// read late-bound by Code and DisplayName, and OfType drops nulls.
			if (VariablesCache["CampaignSalesChannels"] is not IEnumerable<object> source)
			{
				return [];
			}

			return source
				.OfType<object>()
				.Select(static x => new CodeDisplayName<string>((string)((dynamic)x).Code, (string)((dynamic)x).DisplayName, true))
				.ToList();
		}
	}

	public Guid CampaignId
	{
		get => campaignId;
		set
		{
			SetProperty(ref campaignId, value);
			// Runs on every assignment, and its task is not awaited.
			_ = RefreshAsync();
		}
	}

	public ListOfCampaignScopeViewModel(ICampaignScopeAppService dataService)
		: base(dataService)
	{
		ListTitleResourceKey = "CampaignScope_ListTitle";
		EditViewName = "EditCampaignScope";
		AddViewName = "AddCampaignScope";
		DuplicateViewName = "AddCampaignScope";
		ListDialogOptions = new DialogOptions
		{
			Size = DialogSize.Fullscreen,
			Height = 520,
			Width = 820,
		};
		EntityQuickFilterFields = ["ScopeTypeCode", "TargetEntityType", "IncludeOrExcludeCode"];
	}

	protected override async Task OnEntityFilter()
	{
		if (CampaignId != Guid.Empty)
		{
			entityDataSourceRequest.Filters.Add(new FilterDescriptor(nameof(CampaignId), FilterOperator.IsEqualTo, CampaignId));
		}
		await base.OnEntityFilter();
	}

	public override async Task<ExpandoObject> OnSetModelParameters(ExpandoObject model, CrudViewMode viewMode)
	{
		// A null base result becomes an empty model. In any mode but Edit, with a campaign set,
		// CampaignId is added, and TryAdd keeps any value the base already put under that key.
		var baseModel = await base.OnSetModelParameters(model, viewMode) ?? [];
		if (viewMode != CrudViewMode.Edit && CampaignId != Guid.Empty)
		{
			baseModel.TryAdd(nameof(CampaignId), CampaignId);
		}
		return baseModel;
	}
}
