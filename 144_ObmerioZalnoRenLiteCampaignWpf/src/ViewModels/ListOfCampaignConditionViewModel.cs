/*
 * Lists the conditions of one campaign. Setting CampaignId reloads the list, OnEntityFilter limits
 * the request to that id, and OnSetModelParameters passes the id to non-edit dialogs.
 */
using System.Dynamic;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignConditions;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;

public class ListOfCampaignConditionViewModel : ListOfViewModel<Guid, CreateCampaignConditionInput, UpdateCampaignConditionInput, CampaignConditionDto, ICampaignConditionAppService>
{
	private Guid campaignId;

	public List<CodeDisplayName<int?>> ProductNames
	{
		get
		{
			var obj = DataCache["ProductNames"];
			// Gives null, not an empty list, when the cached value is not a List of
			// CodeDisplayName<int?>.
			return obj as List<CodeDisplayName<int?>>;
		}
	}

	public List<CodeDisplayName<string>> PaymentTypes
	{
		get
		{
			if (VariablesCache["PaymentTypes"] is not IEnumerable<object> source)
			{
				return [];
			}

			// A missing or non-sequence entry already returned an empty list above. Here each
			// item's Code and DisplayName are read late-bound, and OfType drops null items.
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
			// The task is discarded, so the setter returns before the reload ends.
			_ = RefreshAsync();
		}
	}

	public ListOfCampaignConditionViewModel(ICampaignConditionAppService dataService)
		: base(dataService)
	{
		ListTitleResourceKey = "CampaignCondition_ListTitle";
		EditViewName = "EditCampaignCondition";
		AddViewName = "AddCampaignCondition";
		DuplicateViewName = "AddCampaignCondition";
		ListDialogOptions = new DialogOptions
		{
			Size = DialogSize.Fullscreen,
			Height = 560,
			Width = 900,
		};
		EntityQuickFilterFields = ["ConditionTypeCode", "OperatorCode", "ValueText", "TargetEntityType"];
	}

	protected override async Task OnEntityFilter()
	{
		if (CampaignId != Guid.Empty)
		{
			// Guid.Empty leaves the list unfiltered. The filter is added before the base step so
			// that step sees it.
			entityDataSourceRequest.Filters.Add(new FilterDescriptor(nameof(CampaignId), FilterOperator.IsEqualTo, CampaignId));
		}
		await base.OnEntityFilter();
	}

	public override async Task<ExpandoObject> OnSetModelParameters(ExpandoObject model, CrudViewMode viewMode)
	{
		var baseModel = await base.OnSetModelParameters(model, viewMode) ?? [];
		if (viewMode != CrudViewMode.Edit && CampaignId != Guid.Empty)
		{
			baseModel.TryAdd(nameof(CampaignId), CampaignId);
		}
		return baseModel;
	}
}
