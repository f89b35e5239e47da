/*
 * Drives a dialog that creates or edits a campaign and, once the campaign has a stored id, manages
 * its child records: scopes, conditions, actions, bundle items and coupons. Child add and edit
 * open separate views through AppCommands, while child delete calls the matching app service
 * directly. Those edit paths and the saves end in RefreshDetailsAsync, which clears and reloads
 * the five collections and raises change notifications for the derived counts, summaries and
 * status flags. Adding children or generating coupons first goes through EnsureCampaignSavedAsync,
 * which saves the header when Code and Name are filled. Status changes re-read the stored campaign
 * and update only CampaignStatu and UpdatedDate, and active coupons can be printed through the WPF
 * print dialog.
 */
using FluentValidation;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignActions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignBundleItems;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignConditions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignCoupons;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignScopes;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Campaigns;
using Obmerio.ZalnoRen.Lite.Campaign.Wpf.Validators;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Campaign.Wpf.ViewModels;

/// <summary>
/// Generic arguments give the base dialog its key type, the create and update inputs, the DTO and
/// the service used for saving; this class adds the child-record management on top.
/// </summary>
public class AddOrEditCampaignCompactViewModel : AddOrEditViewModel<
    Guid,
    CreateCampaignInput,
    UpdateCampaignInput,
    CampaignDto,
    ICampaignAppService>
{
    /// <summary>
    /// Holds the same instance passed to the base constructor; used here for status updates, which
    /// bypass the normal save path.
    /// </summary>
    private readonly ICampaignAppService campaignDataService;

    private readonly ICampaignScopeAppService campaignScopeDataService;

    private readonly ICampaignConditionAppService campaignConditionDataService;

    private readonly ICampaignActionAppService campaignActionDataService;

    private readonly ICampaignBundleItemAppService campaignBundleItemDataService;

    private readonly ICampaignCouponAppService campaignCouponDataService;

    public IAsyncCommand AddScopeCommand { get; }

    public IAsyncCommand EditScopeCommand { get; }

    public IAsyncCommand DeleteScopeCommand { get; }

    public IAsyncCommand AddConditionCommand { get; }

    public IAsyncCommand EditConditionCommand { get; }

    public IAsyncCommand DeleteConditionCommand { get; }

    public IAsyncCommand AddActionCommand { get; }

    public IAsyncCommand EditActionCommand { get; }

    public IAsyncCommand DeleteActionCommand { get; }

    public IAsyncCommand AddBundleItemCommand { get; }

    public IAsyncCommand EditBundleItemCommand { get; }

    public IAsyncCommand DeleteBundleItemCommand { get; }

    public IAsyncCommand PublishCampaignCommand { get; }

    public IAsyncCommand PauseCampaignCommand { get; }

    public IAsyncCommand ArchiveCampaignCommand { get; }

    public IAsyncCommand GenerateCouponsCommand { get; }

    public IAsyncCommand CancelCouponCommand { get; }

    public IAsyncCommand PrintCouponsCommand { get; }

    /// <summary>
    /// Filled together with ScopeDisplayItems, in the same order, by RefreshDetailsAsync;
    /// ScopeSummary reads this list while selection binds to the display items.
    /// </summary>
    public ObservableCollection<CampaignScopeDto> Scopes { get; } = [];

    public ObservableCollection<CampaignScopeDisplayItem> ScopeDisplayItems { get; } = [];

    public ObservableCollection<CampaignConditionDto> Conditions { get; } = [];

    public ObservableCollection<CampaignActionDto> Actions { get; } = [];

    /// <summary>
    /// Holds only display wrappers; the underlying DTO is reached through each item's BundleItem
    /// property, as the edit and delete handlers do.
    /// </summary>
    public ObservableCollection<CampaignBundleItemDisplayItem> BundleItems { get; } = [];

    public ObservableCollection<CampaignCouponDto> Coupons { get; } = [];

    private CampaignScopeDisplayItem? selectedScope;

    public CampaignScopeDisplayItem? SelectedScope
    {
        get => selectedScope;
        set => SetProperty(ref selectedScope, value);
    }

    private CampaignCouponDto? selectedCoupon;

    public CampaignCouponDto? SelectedCoupon
    {
        get => selectedCoupon;
        set => SetProperty(ref selectedCoupon, value);
    }

    private bool isScopeExpanded;

    public bool IsScopeExpanded
    {
        get => isScopeExpanded;
        set => SetProperty(ref isScopeExpanded, value);
    }

    private bool isConditionExpanded;

    public bool IsConditionExpanded
    {
        get => isConditionExpanded;
        set => SetProperty(ref isConditionExpanded, value);
    }

    private bool isActionExpanded;

    public bool IsActionExpanded
    {
        get => isActionExpanded;
        set => SetProperty(ref isActionExpanded, value);
    }

    /// <summary>
    /// Coupon generation inputs are plain auto-properties without change notification;
    /// OnGenerateCouponsAsync rejects a count or code length of zero or less, while a null max
    /// usage count is passed through unchanged.
    /// </summary>
    public int CouponGenerationCount { get; set; } = 10;

    public string? CouponPrefix { get; set; }

    public int CouponCodeLength { get; set; } = 8;

    public int? CouponMaxUsageCount { get; set; } = 1;

    private CampaignConditionDto? selectedCondition;

    public CampaignConditionDto? SelectedCondition
    {
        get => selectedCondition;
        set => SetProperty(ref selectedCondition, value);
    }

    private CampaignActionDto? selectedAction;

    public CampaignActionDto? SelectedAction
    {
        get => selectedAction;
        set => SetProperty(ref selectedAction, value);
    }

    private CampaignBundleItemDisplayItem? selectedBundleItem;

    public CampaignBundleItemDisplayItem? SelectedBundleItem
    {
        get => selectedBundleItem;
        set => SetProperty(ref selectedBundleItem, value);
    }
    /// <summary>
    /// An empty Guid marks a campaign that has not been stored yet, so child records cannot be
    /// attached to it.
    /// </summary>
    public bool HasSavedCampaign => Model is not null && Model.Id != Guid.Empty;

    /// <summary>
    /// Publishing needs a stored campaign in Draft or Paused status with at least one action; for
    /// example, a Draft campaign with zero loaded actions gives false. ActionCount reflects the
    /// last RefreshDetailsAsync.
    /// </summary>
    public bool CanPublishCampaign
        => HasSavedCampaign && (Model.CampaignStatu == "Draft" || Model.CampaignStatu == "Paused")
           && ActionCount > 0;

    public bool CanPauseCampaign
        => HasSavedCampaign && Model.CampaignStatu == "Published";

    /// <summary>
    /// True for every status except Archived, so Draft, Paused and Published campaigns can all be
    /// archived.
    /// </summary>
    public bool CanArchiveCampaign
        => HasSavedCampaign && Model.CampaignStatu != "Archived";

    /// <summary>
    /// These counts do not track collection changes by themselves; RefreshDetailsAsync raises their
    /// notifications after reloading.
    /// </summary>
    public int ScopeCount => Scopes.Count;

    public int ConditionCount => Conditions.Count;

    public int ActionCount => Actions.Count;

    public int BundleItemCount => BundleItems.Count;

    public int CouponCount => Coupons.Count;

    public string ScopeSummary
        => string.Join(Environment.NewLine, Scopes.Select(DescribeScope));

    public string ConditionSummary
        => string.Join(Environment.NewLine, Conditions.Select(DescribeCondition));

    public string ActionSummary
        => string.Join(Environment.NewLine, Actions.Select(DescribeAction));

    /// <summary>
    /// The index passed here is zero-based; DescribeBundleItem shows it as index + 1.
    /// </summary>
    public string BundleItemSummary
        => string.Join(
            Environment.NewLine,
            BundleItems.Select((bundleItem, index) => DescribeBundleItem(bundleItem, index)));

    /// <summary>
    /// Stores each child service for its own load and delete calls, sets title keys and dialog
    /// sizes, and wires each command to its handler. The commands have no can-execute predicate, so
    /// each handler checks its own guard.
    /// </summary>
    public AddOrEditCampaignCompactViewModel(
        ICampaignAppService appService,
        ICampaignScopeAppService campaignScopeDataService,
        ICampaignConditionAppService campaignConditionDataService,
        ICampaignActionAppService campaignActionDataService,
        ICampaignBundleItemAppService campaignBundleItemDataService,
        ICampaignCouponAppService campaignCouponDataService)
        : base(appService)
    {
        campaignDataService = appService;
        this.campaignScopeDataService = campaignScopeDataService;
        this.campaignConditionDataService = campaignConditionDataService;
        this.campaignActionDataService = campaignActionDataService;
        this.campaignBundleItemDataService = campaignBundleItemDataService;
        this.campaignCouponDataService = campaignCouponDataService;

        AddNewTitleResourceKey = "Campaign_AddNewTitle";
        EditTitleResourceKey = "Campaign_EditTitle";
        DuplicateTitleResourceKey = "Campaign_DuplicateTitle";

        // Create and edit use identical dialog dimensions so the layout does not change when a new
        // campaign is saved and stays open.
        EditDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 640, Width = 720 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 640, Width = 720 };
        ShowSaveButton = true;
        ShowSaveAndExitButton = false;

        AddScopeCommand = new AsyncCommand(OnAddScopeAsync);
        EditScopeCommand = new AsyncCommand(OnEditScopeAsync);
        DeleteScopeCommand = new AsyncCommand(OnDeleteScopeAsync);
        AddConditionCommand = new AsyncCommand(OnAddConditionAsync);
        EditConditionCommand = new AsyncCommand(OnEditConditionAsync);
        DeleteConditionCommand = new AsyncCommand(OnDeleteConditionAsync);
        AddActionCommand = new AsyncCommand(OnAddActionAsync);
        EditActionCommand = new AsyncCommand(OnEditActionAsync);
        DeleteActionCommand = new AsyncCommand(OnDeleteActionAsync);
        AddBundleItemCommand = new AsyncCommand(OnAddBundleItemAsync);
        EditBundleItemCommand = new AsyncCommand(OnEditBundleItemAsync);
        DeleteBundleItemCommand = new AsyncCommand(OnDeleteBundleItemAsync);
        PublishCampaignCommand = new AsyncCommand(OnPublishCampaignAsync);
        PauseCampaignCommand = new AsyncCommand(OnPauseCampaignAsync);
        ArchiveCampaignCommand = new AsyncCommand(OnArchiveCampaignAsync);
        GenerateCouponsCommand = new AsyncCommand(OnGenerateCouponsAsync);
        CancelCouponCommand = new AsyncCommand(OnCancelCouponAsync);
        PrintCouponsCommand = new AsyncCommand(OnPrintCouponsAsync);
    }

    /// <summary>
    /// After the base sets the create model, child lists are reloaded; for a new campaign with an
    /// empty Id this only clears them and resets the flags.
    /// </summary>
    public override async Task OnAfterSetModel(CreateCampaignInput CreateModel)
    {
        await base.OnAfterSetModel(CreateModel);
        await RefreshDetailsAsync();
    }

    public override async Task OnAfterSetUpdateModel(UpdateCampaignInput model)
    {
        await base.OnAfterSetUpdateModel(model);
        await RefreshDetailsAsync();
    }

    /// <summary>
    /// Returns a new validator on every access, so each uniqueness check below works with its own
    /// instance.
    /// </summary>
    private CampaignValidator campaignValidator => new();

    /// <summary>
    /// After base initialization, two async rules are added to the create input's validator,
    /// checking code and name uniqueness through CampaignValidator. Each rule targets the whole
    /// model and passes the model's Id along with the value being checked.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validatorService = Model.ValidatorService as ValidatorService<CreateCampaignInput>;

        validatorService.Validator
            .RuleFor(x => x)
            .MustAsync((m, cancellation) => campaignValidator.IsCodeUnique(m.Code, m.Id))
            .WithMessage(L["Campaign_Code_UniqueValidation"]);

        validatorService.Validator
            .RuleFor(x => x)
            .MustAsync((m, cancellation) => campaignValidator.IsNameUnique(m.Name, m.Id))
            .WithMessage(L["Campaign_Name_UniqueValidation"]);
    }

    /// <summary>
    /// Builds a FlowDocument with a bold title and one line per coupon, then prints it only if the
    /// user confirms the print dialog.
    /// </summary>
    private async Task OnPrintCouponsAsync()
    {
        // An empty coupon list gives an error notification instead of opening the print dialog.
        if (Coupons.Count == 0)
        {
            OnNotify("Yazdırılacak kupon bulunamadı.", MessageTypes.Error);
            return;
        }

        var document = new System.Windows.Documents.FlowDocument
        {
            PagePadding = new System.Windows.Thickness(48),
            FontSize = 12
        };

        // The campaign name is the heading; when Model or its name is null a fixed title text is
        // used.
        document.Blocks.Add(new System.Windows.Documents.Paragraph(
            new System.Windows.Documents.Run(Model?.Name ?? "Kampanya Kuponları"))
        {
            FontSize = 18,
            FontWeight = System.Windows.FontWeights.Bold
        });

        // Only coupons whose CouponStatu is "Active" are printed, sorted by Code with the default
        // string comparer.
        foreach (var coupon in Coupons.Where(x => x.CouponStatu == "Active").OrderBy(x => x.Code))
        {
            // A null MaxUsageCount prints as a fixed text instead of a number, and dates use
            // day.month.year, e.g. 05.03.2025 - 31.03.2025.
            var usageLimit = coupon.MaxUsageCount?.ToString() ?? "Sınırsız";
            var validity = $"{coupon.StartDate:dd.MM.yyyy} - {coupon.EndDate:dd.MM.yyyy}";

            document.Blocks.Add(new System.Windows.Documents.Paragraph(
                new System.Windows.Documents.Run($"{coupon.Code}    Kullanım limiti: {usageLimit}    Geçerlilik: {validity}"))
            {
                Margin = new System.Windows.Thickness(0, 4, 0, 4)
            });
        }

        var printDialog = new System.Windows.Controls.PrintDialog();
        // ShowDialog returns a nullable bool; only an explicit true prints, so cancelling or
        // closing the dialog does nothing.
        if (printDialog.ShowDialog() == true)
        {
            var paginator = ((System.Windows.Documents.IDocumentPaginatorSource)document).DocumentPaginator;
            // Setting the paginator page size to the printable area makes the document flow onto
            // the chosen paper rather than its default page size.
            paginator.PageSize = new System.Windows.Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
            printDialog.PrintDocument(paginator, "Kampanya Kuponları");
        }

        // The method awaits nothing else, so this keeps the async Task signature the command
        // needs.
        await Task.CompletedTask;
    }

    /// <summary>
    /// Reloading after the first save is what turns on HasSavedCampaign and the status flags, since
    /// the model now has an Id.
    /// </summary>
    protected override async Task OnAfterSave(CreateCampaignInput CreateModel)
    {
        await base.OnAfterSave(CreateModel);

        await RefreshDetailsAsync();
    }

    protected override async Task OnAfterUpdate(UpdateCampaignInput CreateModel)
    {
        await base.OnAfterUpdate(CreateModel);

        await RefreshDetailsAsync();
    }

    /// <summary>
    /// The campaign is saved first if needed, because the child view receives the campaign Id from
    /// SetCampaignIdAsync. RefreshDetailsAsync is passed as the callback so the lists reload after
    /// the child view finishes.
    /// </summary>
    private async Task OnAddScopeAsync()
    {
        if (!await EnsureCampaignSavedAsync())
        {
            return;
        }

        await AppCommands.ShowCreateView(
            "AddCampaignScope",
            RefreshDetailsAsync,
            null,
            SetCampaignIdAsync);
    }

    /// <summary>
    /// With no selection the command does nothing; the edit view is opened with the scope DTO's Id,
    /// not the display item.
    /// </summary>
    private async Task OnEditScopeAsync()
    {
        if (SelectedScope == null)
        {
            return;
        }

        await AppCommands.ShowEditView(
            "EditCampaignScope",
            SelectedScope.Scope.Id,
            RefreshDetailsAsync);
    }

    /// <summary>
    /// Deletes without a confirmation step; the lists reload only on success, and a failed response
    /// leaves them unchanged with no message raised here.
    /// </summary>
    private async Task OnDeleteScopeAsync()
    {
        if (SelectedScope == null)
        {
            return;
        }

        var response = await campaignScopeDataService.DeleteAsync(SelectedScope.Scope.Id);
        if (response.IsSuccess)
        {
            await RefreshDetailsAsync();
        }
    }

    /// <summary>
    /// Same flow as adding a scope: save the campaign if needed, then open the child view with the
    /// CampaignId parameter.
    /// </summary>
    private async Task OnAddBundleItemAsync()
    {
        if (!await EnsureCampaignSavedAsync())
        {
            return;
        }

        await AppCommands.ShowCreateView(
            "AddCampaignBundleItem",
            RefreshDetailsAsync,
            null,
            SetCampaignIdAsync);
    }

    /// <summary>
    /// Uses the DTO inside the selected display item for the Id.
    /// </summary>
    private async Task OnEditBundleItemAsync()
    {
        if (SelectedBundleItem == null)
        {
            return;
        }

        await AppCommands.ShowEditView(
            "EditCampaignBundleItem",
            SelectedBundleItem.BundleItem.Id,
            RefreshDetailsAsync);
    }

    /// <summary>
    /// Reloads only when the delete succeeds; a failed response leaves the list as it was.
    /// </summary>
    private async Task OnDeleteBundleItemAsync()
    {
        if (SelectedBundleItem == null)
        {
            return;
        }

        var response = await campaignBundleItemDataService.DeleteAsync(SelectedBundleItem.BundleItem.Id);
        if (response.IsSuccess)
        {
            await RefreshDetailsAsync();
        }
    }

    /// <summary>
    /// Same pattern as scopes: ensure the campaign is stored, then pass its Id to the condition
    /// view.
    /// </summary>
    private async Task OnAddConditionAsync()
    {
        if (!await EnsureCampaignSavedAsync())
        {
            return;
        }

        await AppCommands.ShowCreateView(
            "AddCampaignCondition",
            RefreshDetailsAsync,
            null,
            SetCampaignIdAsync);
    }

    private async Task OnEditConditionAsync()
    {
        if (SelectedCondition == null)
        {
            return;
        }

        await AppCommands.ShowEditView(
            "EditCampaignCondition",
            SelectedCondition.Id,
            RefreshDetailsAsync);
    }

    /// <summary>
    /// Conditions are bound directly as DTOs, so the selection's own Id is deleted.
    /// </summary>
    private async Task OnDeleteConditionAsync()
    {
        if (SelectedCondition == null)
        {
            return;
        }

        var response = await campaignConditionDataService.DeleteAsync(SelectedCondition.Id);
        if (response.IsSuccess)
        {
            await RefreshDetailsAsync();
        }
    }

    /// <summary>
    /// Actions also receive CampaignTypeCode through SetCampaignActionParametersAsync, unlike the
    /// other child views.
    /// </summary>
    private async Task OnAddActionAsync()
    {
        if (!await EnsureCampaignSavedAsync())
        {
            return;
        }

        await AppCommands.ShowCreateView(
            "AddCampaignAction",
            RefreshDetailsAsync,
            null,
            SetCampaignActionParametersAsync);
    }

    private async Task OnEditActionAsync()
    {
        if (SelectedAction == null)
        {
            return;
        }

        await AppCommands.ShowEditView(
            "EditCampaignAction",
            SelectedAction.Id,
            RefreshDetailsAsync);
    }

    /// <summary>
    /// A successful delete reloads, which may drop ActionCount to zero and so disable publishing.
    /// </summary>
    private async Task OnDeleteActionAsync()
    {
        if (SelectedAction == null)
        {
            return;
        }

        var response = await campaignActionDataService.DeleteAsync(SelectedAction.Id);
        if (response.IsSuccess)
        {
            await RefreshDetailsAsync();
        }
    }

    /// <summary>
    /// Besides the status guard, the end date must not be earlier than the start date, comparing
    /// date parts only: start 10th and end 9th fails, while start and end on the same day passes. A
    /// null EndDate skips the check.
    /// </summary>
    private async Task OnPublishCampaignAsync()
    {
        if (!CanPublishCampaign)
        {
            return;
        }

        if (Model.EndDate.HasValue && Model.EndDate.Value.Date < Model.StartDate.Date)
        {
            OnNotify(L["Campaign_InvalidDateRange"], MessageTypes.Error);
            return;
        }

        await UpdateCampaignStatuAsync("Published");
    }

    /// <summary>
    /// Returns the task directly since there is nothing to do after the update.
    /// </summary>
    private Task OnPauseCampaignAsync()
    {
        if (!CanPauseCampaign)
        {
            return Task.CompletedTask;
        }

        return UpdateCampaignStatuAsync("Paused");
    }

    private Task OnArchiveCampaignAsync()
    {
        if (!CanArchiveCampaign)
        {
            return Task.CompletedTask;
        }

        return UpdateCampaignStatuAsync("Archived");
    }

    /// <summary>
    /// Generates codes on the server for the stored campaign, reusing its start and end dates as
    /// coupon validity. The lists are reloaded whether or not generation succeeded;
    /// TryEnsureSuccess is called only for its handling of the response.
    /// </summary>
    private async Task OnGenerateCouponsAsync()
    {
        if (!await EnsureCampaignSavedAsync())
        {
            return;
        }

        // Example: count 10, length 8 passes; count 0 or length -1 gives an error before any
        // service call.
        if (CouponGenerationCount <= 0 || CouponCodeLength <= 0)
        {
            OnNotify("Kupon adedi ve kod uzunluğu sıfırdan büyük olmalıdır.", MessageTypes.Error);
            return;
        }

        var response = await campaignCouponDataService.GenerateAsync(
            Model.Id,
            CouponGenerationCount,
            CouponPrefix,
            CouponCodeLength,
            CouponMaxUsageCount,
            Model.StartDate,
            Model.EndDate);

        response.TryEnsureSuccess(out _);
        await RefreshDetailsAsync();
    }

    /// <summary>
    /// Marks the selected coupon "Cancelled"; the response is not checked and the lists reload
    /// either way.
    /// </summary>
    private async Task OnCancelCouponAsync()
    {
        if (SelectedCoupon == null)
        {
            return;
        }

        await campaignCouponDataService.SetStatuAsync(SelectedCoupon.Id, "Cancelled");
        await RefreshDetailsAsync();
    }

    /// <summary>
    /// Re-reads the stored campaign and maps it into a fresh UpdateCampaignInput, so only
    /// CampaignStatu and UpdatedDate differ from what is stored and unsaved form edits are not
    /// sent. If the read or update fails, nothing changes locally.
    /// </summary>
    private async Task UpdateCampaignStatuAsync(string campaignStatu)
    {
        var campaignResponse = await campaignDataService.FirstOrDefaultAsync(x => x.Id == Model.Id);
        if (!campaignResponse.IsSuccess || campaignResponse.Data == null)
        {
            return;
        }

        var update = campaignResponse.Data.ToModel(new UpdateCampaignInput());
        // The Id is set explicitly after mapping so the update targets the loaded record.
        update.Id = campaignResponse.Data.Id;
        update.CampaignStatu = campaignStatu;
        update.UpdatedDate = DateTime.Now;

        var response = await campaignDataService.UpdateAsync(update.Id, update);
        if (!response.IsSuccess)
        {
            return;
        }

        // The local model is updated only after a successful save; the button flags are then
        // re-evaluated, e.g. Published enables pause and disables publish.
        Model.CampaignStatu = campaignStatu;
        OnNotify(L["SaveSuccessMessage"], MessageTypes.Information);

        OnPropertyChanged(nameof(CanPublishCampaign));
        OnPropertyChanged(nameof(CanPauseCampaign));
        OnPropertyChanged(nameof(CanArchiveCampaign));
    }

    /// <summary>
    /// Ignores the incoming model and view mode and returns a new parameter bag holding only
    /// CampaignId, which the child create view receives.
    /// </summary>
    private Task<System.Dynamic.ExpandoObject> SetCampaignIdAsync(System.Dynamic.ExpandoObject model, CrudViewMode viewMode)
    {
        var parameters = new System.Dynamic.ExpandoObject();
        parameters.TryAdd("CampaignId", Model.Id);

        return Task.FromResult(parameters);
    }

    private Task<System.Dynamic.ExpandoObject> SetCampaignActionParametersAsync(System.Dynamic.ExpandoObject model, CrudViewMode viewMode)
    {
        var parameters = new System.Dynamic.ExpandoObject();
        parameters.TryAdd("CampaignId", Model.Id);
        parameters.TryAdd("CampaignTypeCode", Model.CampaignTypeCode);

        return Task.FromResult(parameters);
    }

    /// <summary>
    /// Clears every list and selection before loading, so no selection can point at a removed item.
    /// Each child set is fetched one after another; a failed fetch leaves that list empty while the
    /// others still load. Afterwards all derived properties are re-notified and each expander opens
    /// only if its list has items.
    /// </summary>
    private async Task RefreshDetailsAsync()
    {
        Scopes.Clear();
        ScopeDisplayItems.Clear();
        Conditions.Clear();
        Actions.Clear();
        BundleItems.Clear();
        Coupons.Clear();
        SelectedScope = null;
        SelectedCondition = null;
        SelectedAction = null;
        SelectedBundleItem = null;
        SelectedCoupon = null;

        // For an unsaved campaign nothing is fetched, so all counts become zero and the summaries
        // empty.
        if (Model is not null && Model.Id != Guid.Empty)
        {
            var scopes = await campaignScopeDataService.GetByCampaignIdAsync(Model.Id);
            if (scopes.TryEnsureSuccess(out var scopeItems))
            {
                foreach (var scope in scopeItems)
                {
                    Scopes.Add(scope);
                    ScopeDisplayItems.Add(CreateScopeDisplayItem(scope));
                }
            }

            var conditions = await campaignConditionDataService.GetByCampaignIdAsync(Model.Id);
            if (conditions.TryEnsureSuccess(out var conditionItems))
            {
                foreach (var condition in conditionItems)
                {
                    Conditions.Add(condition);
                }
            }

            var actions = await campaignActionDataService.GetByCampaignIdAsync(Model.Id);
            if (actions.TryEnsureSuccess(out var actionItems))
            {
                foreach (var action in actionItems)
                {
                    Actions.Add(action);
                }
            }

            var bundleItems = await campaignBundleItemDataService.GetByCampaignIdAsync(Model.Id);
            if (bundleItems.TryEnsureSuccess(out var bundleItemItems))
            {
                foreach (var bundleItem in bundleItemItems)
                {
                    BundleItems.Add(CreateBundleItemDisplayItem(bundleItem));
                }
            }

            var coupons = await campaignCouponDataService.GetByCampaignIdAsync(Model.Id);
            if (coupons.TryEnsureSuccess(out var couponItems))
            {
                foreach (var coupon in couponItems)
                {
                    Coupons.Add(coupon);
                }
            }
        }

        // These properties are computed from the collections and Model, so without these explicit
        // notifications the bound view would keep showing stale counts and summaries.
        OnPropertyChanged(nameof(HasSavedCampaign));
        OnPropertyChanged(nameof(CanPublishCampaign));
        OnPropertyChanged(nameof(CanPauseCampaign));
        OnPropertyChanged(nameof(CanArchiveCampaign));
        OnPropertyChanged(nameof(ScopeCount));
        OnPropertyChanged(nameof(ConditionCount));
        OnPropertyChanged(nameof(ActionCount));
        OnPropertyChanged(nameof(BundleItemCount));
        OnPropertyChanged(nameof(CouponCount));
        OnPropertyChanged(nameof(ScopeSummary));
        OnPropertyChanged(nameof(ConditionSummary));
        OnPropertyChanged(nameof(ActionSummary));
        OnPropertyChanged(nameof(BundleItemSummary));
        IsScopeExpanded = ScopeDisplayItems.Count > 0;
        IsConditionExpanded = Conditions.Count > 0;
        IsActionExpanded = Actions.Count > 0;
    }

    /// <summary>
    /// SalesChannel and CustomerStatu scopes store their value as a code in TargetEntityType; other
    /// types resolve TargetEntityId through the data cache. With no value the text is "mode:
    /// target", otherwise "mode: target - value".
    /// </summary>
    private string DescribeScope(CampaignScopeDto scope)
    {
        var target = GetVariableDisplay("CampaignScopeTypes", scope.ScopeTypeCode);
        var mode = GetVariableDisplay("CampaignIncludeOrExclude", scope.IncludeOrExcludeCode);
        var value = scope.ScopeTypeCode == "SalesChannel"
            ? GetVariableDisplay("CampaignSalesChannels", scope.TargetEntityType)
            : scope.ScopeTypeCode == "CustomerStatu"
                ? GetVariableDisplay("CustomerStatu", scope.TargetEntityType)
            : GetDataCacheDisplay(scope.ScopeTypeCode, scope.TargetEntityId);
        return string.IsNullOrWhiteSpace(value)
            ? $"{mode}: {target}"
            : $"{mode}: {target} - {value}";
    }

    /// <summary>
    /// Uses the same value lookup as DescribeScope but leaves the target empty for "All" and does
    /// not include the include/exclude mode.
    /// </summary>
    private CampaignScopeDisplayItem CreateScopeDisplayItem(CampaignScopeDto scope)
    {
        var target = scope.ScopeTypeCode == "All"
            ? string.Empty
            : GetVariableDisplay("CampaignScopeTypes", scope.ScopeTypeCode);
        var value = scope.ScopeTypeCode == "SalesChannel"
            ? GetVariableDisplay("CampaignSalesChannels", scope.TargetEntityType)
            : scope.ScopeTypeCode == "CustomerStatu"
                ? GetVariableDisplay("CustomerStatu", scope.TargetEntityType)
            : GetDataCacheDisplay(scope.ScopeTypeCode, scope.TargetEntityId);

        return new CampaignScopeDisplayItem(scope, target, value);
    }

    /// <summary>
    /// TargetEntityType serves both as the scope type code for the label and as the cache selector
    /// for the entity name.
    /// </summary>
    private CampaignBundleItemDisplayItem CreateBundleItemDisplayItem(CampaignBundleItemDto bundleItem)
    {
        var target = GetVariableDisplay("CampaignScopeTypes", bundleItem.TargetEntityType);
        var value = GetDataCacheDisplay(bundleItem.TargetEntityType, bundleItem.TargetEntityId);

        return new CampaignBundleItemDisplayItem(bundleItem, target, value);
    }

    /// <summary>
    /// Example: index 0 with RequiredQuantity 2.50 gives item number 1 with quantity shown as 2.5;
    /// a quantity of 3 shows as 3.
    /// </summary>
    private static string DescribeBundleItem(CampaignBundleItemDisplayItem bundleItem, int index)
        => $"Ürün {index + 1}: {bundleItem.TargetEntityIdDisplay} ({bundleItem.BundleItem.RequiredQuantity:0.##} Adet)";

    /// <summary>
    /// Only ProductQuantity and ProductAmount conditions look the target up in the product cache;
    /// for other types a null key is passed, so a set TargetEntityId shows as the raw Guid text.
    /// </summary>
    private string DescribeCondition(CampaignConditionDto condition)
    {
        var type = GetVariableDisplay("CampaignConditionTypes", condition.ConditionTypeCode);
        var value = GetConditionValue(condition);
        var target = GetDataCacheDisplay(condition.ConditionTypeCode is "ProductQuantity" or "ProductAmount" ? "Product" : null, condition.TargetEntityId);
        var baseText = string.IsNullOrWhiteSpace(value) ? type : $"{type}: {value}";
        return string.IsNullOrWhiteSpace(target) ? baseText : $"{baseText} - {target}";
    }

    /// <summary>
    /// GiftProduct actions show the gift product's name; other types show ValueDecimal, with "%"
    /// appended for PercentageDiscount, e.g. 15 gives 15%. A present MaxDiscountAmount is appended
    /// in parentheses with its localized label.
    /// </summary>
    private string DescribeAction(CampaignActionDto action)
    {
        var level = GetVariableDisplay("CampaignTargetLevels", action.TargetLevelCode);
        var type = GetVariableDisplay("CampaignActionTypes", action.ActionTypeCode);
        var value = action.ActionTypeCode == "GiftProduct"
            ? GetDataCacheDisplay("Product", action.GiftProductId)
            : FormatDecimal(action.ValueDecimal, action.ActionTypeCode == "PercentageDiscount" ? "%" : null);
        var maxDiscount = FormatDecimal(action.MaxDiscountAmount, null);
        var baseText = string.IsNullOrWhiteSpace(value) ? $"{level}: {type}" : $"{level}: {type} - {value}";
        return string.IsNullOrWhiteSpace(maxDiscount) ? baseText : $"{baseText} ({L["MaxDiscountAmount"]}: {maxDiscount})";
    }

    /// <summary>
    /// ValueText takes precedence, with PaymentType codes mapped to display names; otherwise the
    /// decimal is shown with the operator's display text in front, e.g. operator display X and
    /// 100.50 give "X 100.5". Without either value the result is empty.
    /// </summary>
    private string GetConditionValue(CampaignConditionDto condition)
    {
        if (!string.IsNullOrWhiteSpace(condition.ValueText))
        {
            return condition.ConditionTypeCode == "PaymentType"
                ? GetVariableDisplay("PaymentTypes", condition.ValueText)
                : condition.ValueText;
        }

        var number = FormatDecimal(condition.ValueDecimal, null);
        if (string.IsNullOrWhiteSpace(number))
        {
            return string.Empty;
        }

        var op = GetVariableDisplay("CampaignOperators", condition.OperatorCode);
        return string.IsNullOrWhiteSpace(op) ? number : $"{op} {number}";
    }

    /// <summary>
    /// Looks a code up in the named variables cache by case-insensitive match on Code. An empty
    /// code gives an empty string; a missing cache entry or no match returns the code itself. Code
    /// and DisplayName are bound dynamically at run time.
    /// </summary>
    private string GetVariableDisplay(string cacheKey, string? code)
    {
        if (string.IsNullOrWhiteSpace(code))
        {
            return string.Empty;
        }

        if (VariablesCache[cacheKey] is not IEnumerable<object> variables)
        {
            return code;
        }

        var variable = variables.OfType<dynamic>().FirstOrDefault(x => string.Equals((string)x.Code, code, StringComparison.OrdinalIgnoreCase));
        return variable?.DisplayName ?? code;
    }

    /// <summary>
    /// Maps the scope type to a data cache key and returns the matching entity's display name. No
    /// id gives an empty string; an unmapped type, a missing cache or no match returns the Guid as
    /// text.
    /// </summary>
    private string GetDataCacheDisplay(string? scopeTypeCode, Guid? entityId)
    {
        if (!entityId.HasValue)
        {
            return string.Empty;
        }

        var cacheKey = scopeTypeCode switch
        {
            "Product" => "ProductNames",
            "ProductGroup" => "ProductGroups",
            "ProductBrand" => "ProductBrands",
            "Customer" => "CustomerNames",
            "CustomerGroup" => "CustomerGroups",
            _ => null
        };

        if (cacheKey is null || DataCache[cacheKey] is not IEnumerable<CodeDisplayName<Guid?>> items)
        {
            return entityId.Value.ToString();
        }

        return items.FirstOrDefault(x => x.Code == entityId)?.DisplayName
               ?? entityId.Value.ToString();
    }

    /// <summary>
    /// The "0.##" format drops trailing zeros and shows at most two decimals, e.g. 12.50 gives 12.5
    /// and 7 gives 7; null gives an empty string.
    /// </summary>
    private static string FormatDecimal(decimal? value, string? suffix)
    {
        if (!value.HasValue)
        {
            return string.Empty;
        }

        return $"{value.Value:0.##}{suffix}";
    }

    /// <summary>
    /// Returns true at once for a stored campaign. Otherwise Code and Name must be filled before
    /// saving, and the result reflects whether the save produced an Id, so a failed save returns
    /// false and the caller stops.
    /// </summary>
    private async Task<bool> EnsureCampaignSavedAsync()
    {
        if (HasSavedCampaign)
        {
            return true;
        }

        if (string.IsNullOrWhiteSpace(Model?.Code) || string.IsNullOrWhiteSpace(Model?.Name))
        {
            // Invalidate marks the model so the validation messages appear alongside the error
            // notification.
            Model?.Invalidate();
            OnNotify("Önce kampanya kodu ve adı girilmelidir.", MessageTypes.Error);
            return false;
        }

        await OnSave(string.Empty);

        return HasSavedCampaign;
    }
}
