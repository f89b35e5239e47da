/*
 * Drives the campaign list screen on top of the generic list view model. It adds commands that
 * open child lists for the selected campaign, a compact create and edit flow, and status
 * transitions. The CampaignStatu property acts as a list filter: setting it triggers a refresh,
 * and OnEntityFilter turns a non-blank value into an equality filter. Publish, Pause and Archive
 * are enabled by predicates on the selected record's status. Each of them ends in
 * UpdateCampaignStatuAsync, which reloads the record, changes its status and date, saves it and
 * refreshes the list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Extensions;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.ZalnoRen.Lite.Campaign.Wpf.Views;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;

public partial class ListOfCampaignViewModel
    : ListOfViewModel<Guid, CreateCampaignInput, UpdateCampaignInput, CampaignDto, ICampaignAppService>
{
    /// <summary>
    /// Used only when publishing, to check that the campaign has at least one action.
    /// </summary>
    private readonly ICampaignActionAppService campaignActionDataService;
    /// <summary>
    /// Backing field for the status filter; null or whitespace means the list is not filtered by
    /// status.
    /// </summary>
    private string campaignStatu;

    public ListOfCampaignViewModel(
        ICampaignAppService dataService,
        ICampaignActionAppService campaignActionDataService)
        : base(dataService)
    {
        this.campaignActionDataService = campaignActionDataService;

        ScopeListCommand = new AsyncCommand(OnScopeListCommand);
        ConditionListCommand = new AsyncCommand(OnConditionListCommand);
        ActionListCommand = new AsyncCommand(OnActionListCommand);
        BundleItemListCommand = new AsyncCommand(OnBundleItemListCommand);
        UsageListCommand = new AsyncCommand(OnUsageListCommand);
        CreateCompactCampaignCommand = new AsyncCommand(OnCreateCompactCampaignCommand);
        EditCompactCampaignCommand = new AsyncCommand(OnEditCompactCampaignCommand);

        PublishCampaignCommand = new AsyncCommand(
            OnPublishCampaignCommand,
            CanPublishCampaignCommand);

        PauseCampaignCommand = new AsyncCommand(
            OnPauseCampaignCommand,
            CanPauseCampaignCommand);

        ArchiveCampaignCommand = new AsyncCommand(
            OnArchiveCampaignCommand,
            CanArchiveCampaignCommand);

        ListTitleResourceKey = "Campaign_ListTitle";
        EditViewName = "EditCampaign";
        AddViewName = "AddCampaign";
        // Duplicating reuses the add view.
        DuplicateViewName = "AddCampaign";
        ListDialogOptions = new DialogOptions
        {
            Size = DialogSize.Custom,
            Height = 620,
            Width = 980
        };
        // Fields that the quick filter searches.
        EntityQuickFilterFields = ["Code", "Name", "Description"];
    }

    public IAsyncCommand ScopeListCommand { get; }
    public IAsyncCommand ConditionListCommand { get; }
    public IAsyncCommand ActionListCommand { get; }
    public IAsyncCommand BundleItemListCommand { get; }
    public IAsyncCommand UsageListCommand { get; }
    public IAsyncCommand CreateCompactCampaignCommand { get; }
    public IAsyncCommand EditCompactCampaignCommand { get; }

    public IAsyncCommand PublishCampaignCommand { get; }

    public IAsyncCommand PauseCampaignCommand { get; }

    public IAsyncCommand ArchiveCampaignCommand { get; }

    public string CampaignStatu
    {
        get => campaignStatu;
        set
        {
            SetProperty(ref campaignStatu, value);
            // The setter is synchronous, so the refresh is started without being awaited; that
            // refresh passes through OnEntityFilter and picks up the new value.
            _ = RefreshAsync();
        }
    }

    protected override async Task OnEntityFilter()
    {
        // For example, "Paused" adds the filter CampaignStatu IsEqualTo "Paused"; a blank value
        // adds nothing.
        if (!string.IsNullOrWhiteSpace(CampaignStatu))
        {
            entityDataSourceRequest.Filters.Add(new Telerik.DataSource.FilterDescriptor(nameof(CampaignStatu),
                Telerik.DataSource.FilterOperator.IsEqualTo, CampaignStatu));
        }

        // The status filter is added before delegating, so it is already in
        // entityDataSourceRequest when the base method runs.
        await base.OnEntityFilter();
    }

    /// <summary>
    /// Every child-list command here follows the same pattern: warn and stop when nothing is
    /// selected, otherwise open the named list with CampaignId set to the selected campaign.
    /// </summary>
    private async Task OnScopeListCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        await AppCommands.ShowListView<ListOfCampaignScopeViewModel>("ListOfCampaignScope",
            options => { options.CampaignId = SelectedRecord.Id; });
    }

    private async Task OnConditionListCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        await AppCommands.ShowListView<ListOfCampaignConditionViewModel>("ListOfCampaignCondition",
            options => { options.CampaignId = SelectedRecord.Id; });
    }

    private async Task OnActionListCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        await AppCommands.ShowListView<ListOfCampaignActionViewModel>("ListOfCampaignAction",
            options => { options.CampaignId = SelectedRecord.Id; });
    }

    private async Task OnUsageListCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        await AppCommands.ShowListView<ListOfCampaignUsageViewModel>("ListOfCampaignUsage",
            options => { options.CampaignId = SelectedRecord.Id; });
    }

    private async Task OnBundleItemListCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        await AppCommands.ShowListView<ListOfCampaignBundleItemViewModel>("ListOfCampaignBundleItem",
            options => { options.CampaignId = SelectedRecord.Id; });
    }

    /// <summary>
    /// RefreshAsync is passed to the create view as its callback; no selection is needed to create
    /// a campaign.
    /// </summary>
    private Task OnCreateCompactCampaignCommand() => AppCommands.ShowCreateView("AddOrEditCampaignCompact", RefreshAsync);

    private async Task OnEditCompactCampaignCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        // The helper receives the selected record wrapped in a one-item list of CampaignViewModel,
        // plus the raw record.
        var data = new List<CampaignViewModel>
        {
            new(SelectedRecord)
        };

        await Views.Helpers.CampaignHelpers.EditCampaignAsync(data, SelectedRecord);
        // The refresh runs without being awaited once editing returns.
        _ = RefreshAsync();
    }

    /// <summary>
    /// Allowed transitions are Draft or Paused to Published, Published to Paused, and any status
    /// except Archived to Archived.
    /// </summary>
    private bool CanPublishCampaignCommand()
    {
        return SelectedRecord != null
               && (SelectedRecord.CampaignStatu == "Draft" || SelectedRecord.CampaignStatu == "Paused");
    }

    private bool CanPauseCampaignCommand()
    {
        // With no selection the null-conditional yields null, which does not equal "Published", so
        // the result is false.
        return SelectedRecord?.CampaignStatu == "Published";
    }

    private bool CanArchiveCampaignCommand()
    {
        return SelectedRecord != null && SelectedRecord.CampaignStatu != "Archived";
    }

    private async Task OnPublishCampaignCommand()
    {
        // Re-checks the selection and returns silently if there is none.
        if (SelectedRecord == null)
        {
            return;
        }

        var actionsResponse = await campaignActionDataService.GetByCampaignIdAsync(SelectedRecord.Id);
        // A failed call, null data and an empty action list all block publishing with the same
        // warning.
        if (!actionsResponse.IsSuccess || actionsResponse.Data == null || actionsResponse.Data.Count == 0)
        {
            OnNotify(L["Campaign_PublishRequiresAction"], MessageTypes.Warning);
            return;
        }

        // Only the date parts are compared. An end on the same day as the start passes, while an
        // end one day before the start is rejected.
        if (SelectedRecord.EndDate.HasValue && SelectedRecord.EndDate.Value.Date < SelectedRecord.StartDate.Date)
        {
            OnNotify(L["Campaign_InvalidDateRange"], MessageTypes.Warning);
            return;
        }

        await UpdateCampaignStatuAsync("Published");
    }

    private Task OnPauseCampaignCommand()
    {
        return UpdateCampaignStatuAsync("Paused");
    }

    private Task OnArchiveCampaignCommand()
    {
        return UpdateCampaignStatuAsync("Archived");
    }

    /// <summary>
    /// The parameter shadows the filter field of the same name; only the parameter is used here.
    /// </summary>
    private async Task UpdateCampaignStatuAsync(string campaignStatu)
    {
        if (SelectedRecord == null)
        {
            return;
        }

        // Reloads the campaign from the service, so the update is built from the stored values
        // rather than from the grid row.
        var currentCampaignResponse = await dataService.GetByIdAsync(SelectedRecord.Id);
        if (!currentCampaignResponse.IsSuccess || currentCampaignResponse.Data is null)
        {
            // Load and update failures both return without any notification.
            return;
        }

        var input = currentCampaignResponse.Data.ToModel<CampaignDto, UpdateCampaignInput>(new UpdateCampaignInput());
        input.CampaignStatu = campaignStatu;
        // Stamped with local time.
        input.UpdatedDate = DateTime.Now;

        var updateResponse = await dataService.UpdateAsync(input.Id, input);
        if (!updateResponse.IsSuccess)
        {
            return;
        }

        OnNotify(L["SaveSuccessMessage"], MessageTypes.Info);
        // Awaited here, so the list and command states reflect the new status once the command
        // finishes.
        await RefreshAsync();
    }
}
