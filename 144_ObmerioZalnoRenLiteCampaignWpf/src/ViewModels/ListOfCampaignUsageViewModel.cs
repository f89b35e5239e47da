/*
 * Shows campaign usage records as a read-only list, optionally limited to one campaign. Setting
 * CampaignId starts a reload, and the list then runs ReadDataMethod. That method fetches the
 * matching records from the app service and applies the grid request to them in memory.
 */
using System;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.Wpf.ViewModels;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using System.Linq.Expressions;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using System.Collections.Generic;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;

public class ListOfCampaignUsageViewModel : ListOfViewModel<Guid, CampaignUsageDto, CampaignUsageDto, CampaignUsageDto, ICampaignUsageAppService>
{
	#region Properties
	private Guid campaignId;
	public Guid CampaignId
	{
		get => this.campaignId;
		set
		{
			SetProperty(ref this.campaignId, value);
			// The task is discarded, so the setter returns before the reload finishes.
			_ = RefreshAsync();
		}
	}
	#endregion

	#region Constructors
	public ListOfCampaignUsageViewModel(ICampaignUsageAppService dataService) : base(dataService)
	{
		ListTitleResourceKey = "CampaignUsage_ListTitle";

		ListDialogOptions = new DialogOptions
		{
			Size = DialogSize.W,
			Height = 560,
			Width = 980
		};

		EntityQuickFilterFields = ["CampaignCode", "CampaignName", "CouponCode", "SourceTypeCode"];
		EntityDefaultSorting = [new SortDescriptor { Member = "UsageDate", SortDirection = ListSortDirection.Descending }];

		ReadDataMethod = async dataSourceRequest =>
		{
			// When CampaignId is Guid.Empty, the filter matches every usage, so nothing is
			// filtered out.
			var response = await dataService.GetListAsync(x => this.CampaignId == Guid.Empty || x.CampaignId == this.CampaignId);

			// A failed response yields an empty result, so the grid shows no rows and nothing is
			// thrown.
			if (!response.TryEnsureSuccess(out List<CampaignUsageDto>? itms))
				return new DataSourceResult();

			// Sorting, quick filtering and paging run here in memory, on the full fetched list.
			return ((IEnumerable<CampaignUsageDto>)itms).ToDataSourceResult(dataSourceRequest);
		};

		ShowCreateButton = false;
		ShowEditButton = false;
		ShowDeleteButton = false;
		ShowDuplicateButton = false;
	}
	#endregion
}
