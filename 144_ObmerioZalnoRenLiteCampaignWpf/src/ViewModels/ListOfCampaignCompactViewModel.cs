/*
 * Extends a generic campaign list view model with a status filter and status-change commands.
 * Setting CampaignStatu stores the value and starts a refresh. OnEntityFilter then adds an
 * equality filter on that status before the base filtering runs. The publish, pause and archive
 * commands are enabled by the selected record's current status, and each ends in
 * UpdateCampaignStatuAsync. That method reloads the record by id, saves it with the new status and
 * time, then notifies and refreshes.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;

public class ListOfCampaignCompactViewModel : ListOfViewModel<Guid, CreateCampaignInput, UpdateCampaignInput, CampaignDto, ICampaignAppService>
{
    private readonly ICampaignActionAppService campaignActionDataService;
    /// <summary>
    /// A null, empty or whitespace value means no status filter is added.
    /// </summary>
    private string campaignStatu = default!;

    public ListOfCampaignCompactViewModel(ICampaignAppService dataService, ICampaignActionAppService campaignActionDataService)
        : base(dataService)
    {
        this.campaignActionDataService = campaignActionDataService;
        PublishCampaignCommand = new AsyncCommand(OnPublishCampaignCommand, CanPublishCampaignCommand);
        PauseCampaignCommand = new AsyncCommand(OnPauseCampaignCommand, CanPauseCampaignCommand);
        ArchiveCampaignCommand = new AsyncCommand(OnArchiveCampaignCommand, CanArchiveCampaignCommand);
        UsageListCommand = new AsyncCommand(OnUsageListCommand);

        ListTitleResourceKey = "Campaign_CompactList";
        EditViewName = "AddOrEditCampaignCompact";
        AddViewName = "AddOrEditCampaignCompact";
        DuplicateViewName = "AddOrEditCampaignCompact";
        ListDialogOptions = new DialogOptions
        {
            Size = DialogSize.XXLarge,
            Height = 620,
            Width = 980,
        };
        EntityQuickFilterFields = new List<string>
        {
            "Code", "Name", "Description"
        };
    }

    public IAsyncCommand PublishCampaignCommand { get; }
    public IAsyncCommand PauseCampaignCommand { get; }
    public IAsyncCommand ArchiveCampaignCommand { get; }
    public IAsyncCommand UsageListCommand { get; }
    public string CampaignStatu
    {
        get => campaignStatu;
        set
        {
            SetProperty(ref campaignStatu, value);
            // Refreshing here makes the list reload with the new status filter as soon as the
            // value changes.
            RefreshAsync();
        }
    }

    protected override async Task OnEntityFilter()
    {
        // A blank status adds no filter, so the list shows campaigns of every status.
        if (!string.IsNullOrWhiteSpace(CampaignStatu))
        {
            entityDataSourceRequest.Filters.Add(new Telerik.DataSource.FilterDescriptor(
                "CampaignStatu", Telerik.DataSource.FilterOperator.IsEqualTo, CampaignStatu));
        }

        // The status filter is added first, so the base filtering runs with it already in the
        // request.
        await base.OnEntityFilter();
    }

    private bool CanPublishCampaignCommand()
    {
        // Only Draft and Paused campaigns can be published, so a Published or Archived selection
        // disables the command.
        return SelectedRecord != null
            && (SelectedRecord.CampaignStatu == "Draft"
                || SelectedRecord.CampaignStatu == "Paused");
    }

    private bool CanPauseCampaignCommand()
    {
        // With no selection the left side is null, which never equals "Published", so the command
        // is disabled.
        return SelectedRecord?.CampaignStatu == "Published";
    }

    private bool CanArchiveCampaignCommand()
    {
        // Every status except Archived can be archived, including Draft.
        return SelectedRecord != null
            && SelectedRecord.CampaignStatu != "Archived";
    }

    private async Task OnUsageListCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        await AppCommands.ShowListView<ListOfCampaignUsageViewModel>("ListOfCampaignUsage", options =>
        {
            // Scopes the usage list to the selected campaign's id.
            options.CampaignId = SelectedRecord.Id;
        });
    }

    private async Task OnPublishCampaignCommand()
    {
        if (SelectedRecord == null)
        {
            return;
        }

        var actionResponse = await campaignActionDataService.GetByCampaignIdAsync(SelectedRecord.Id);
        // A failed lookup, null data or an empty action list all block publishing.
        if (!actionResponse.IsSuccess || actionResponse.Data == null || actionResponse.Data.Count == 0)
        {
            OnNotify(L["Campaign_PublishRequiresAction"], MessageTypes.Warning);
            return;
        }

        // Only dates are compared, so an end time earlier on the same day as the start still
        // passes; a campaign with no end date skips this check.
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

    private async Task UpdateCampaignStatuAsync(string campaignStatu)
    {
        if (SelectedRecord == null)
        {
            return;
        }

        // The record is fetched again by id, so the update is built from the service's data rather
        // than from the list row.
        var detailResponse = await dataService.GetByIdAsync(SelectedRecord.Id);
        if (!detailResponse.IsSuccess || detailResponse.Data == null)
        {
            return;
        }

        // The fetched DTO is copied into a new update input; only status and UpdatedDate are
        // changed before saving.
        var entity = detailResponse.Data.ToModel(new UpdateCampaignInput());
        entity.CampaignStatu = campaignStatu;
        entity.UpdatedDate = DateTime.Now;
        var updateResponse = await dataService.UpdateAsync(entity.Id, entity, true);
        // A failed save returns without any notification or refresh.
        if (!updateResponse.IsSuccess)
        {
            return;
        }

        OnNotify(L["SaveSuccessMessage"], MessageTypes.Success);
        await RefreshAsync();
    }
}
