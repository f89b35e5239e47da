/*
 * Records one payment against a single installment as a "Collection" case transaction and then
 * posts the collected amount to that installment. InitializeAsync loads the receipt templates for
 * the print menu, adds an amount rule to the validator, subscribes to DataCache and calls
 * LoadInstallmentAsync, which fills the read-only display properties and the Model's defaults. On
 * save, OnBeforeSave reloads the installment, checks the amount against the fresh RemainingAmount
 * and stores it in pendingCollectionAmount. OnSave then posts that amount, and deletes the saved
 * transaction if posting fails. Receipts can be printed only after the transaction is saved and
 * has no unsaved edits.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime;
using DevExpress.Mvvm;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.Helpers;
using DevExpress.DataAccess.ObjectBinding;
using AppCommands = Obmerio.Wpf.Helpers.AppCommands;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;

/// <summary>
/// Collects a single installment payment through the base Add window and saves
/// it as one unified case transaction row linked to the selected installment.
/// </summary>
public class AddInstallmentPaymentViewModel : AddViewModel<Guid,
    CreateCaseTransactionInput,
    UpdateCaseTransactionInput,
    CaseTransactionDto,
    ICaseTransactionAppService>
{
    /// <summary>
    /// Makes Dispose run once, because both OnViewClosed and outside callers invoke it.
    /// </summary>
    private bool isDisposed;
    private readonly IInstallmentAppService installmentDataService;
    private readonly IInstallmentPlanAppService installmentPlanDataService;
    private readonly InstallmentStatusManager installmentStatusManager;
    /// <summary>
    /// The installment from the last successful load in LoadInstallmentAsync or OnBeforeSave, or
    /// null. UpdateCustomerName reads it.
    /// </summary>
    private InstallmentDto? currentInstallment;
    /// <summary>
    /// Holds the amount OnBeforeSave accepted until OnSave posts it. It returns to 0 after a
    /// successful post, so 0 means nothing is waiting to be posted.
    /// </summary>
    private decimal pendingCollectionAmount;
    /// <summary>
    /// Set during InitializeAsync. While it is null, printing only shows the template-not-found
    /// warning.
    /// </summary>
    private Guid? reportTemplatesFileGroupId;
    private SimpleMenuItem? selectedReportDocument;
    private Guid installmentId;
    private string customerName;
    private string installmentDocumentNumber;
    private string installmentPlanDisplayName;
    private string installmentStatusDisplayName;
    private int orderNumber;
    private DateTime dueDate;
    private decimal remainingAmount;

    /// <summary>
    /// Resolved from HostManager on every access instead of once in the constructor.
    /// </summary>
    private IFileAppService fileDataService => HostManager.GetRequiredService<IFileAppService>();
    private IAdjustmentAppService adjustmentDataService => HostManager.GetRequiredService<IAdjustmentAppService>();

    /// <summary>
    /// Print command shown below the payment editor.
    /// </summary>
    public IAsyncCommand PrintReceiptCommand { get; }

    /// <summary>
    /// Receipt/report menu items loaded from file repository.
    /// </summary>
    public ObservableCollection<SimpleMenuItem> ReportDocumentMenuItems { get; }

    /// <summary>
    /// Selected receipt/report menu item.
    /// </summary>
    public SimpleMenuItem? SelectedReportDocument
    {
        get => selectedReportDocument;
        set
        {
            SetProperty(ref selectedReportDocument, value);
            OnPropertyChanged(nameof(SelectedReportDocument));

            // The selection prints right away with the item's key once the view is initialized.
            // InitializeAsync sets IsInitialized only after it has picked its default item.
            if (IsInitialized)
            {
                PrintReceiptCommand.Execute(selectedReportDocument?.Key);
            }
        }
    }

    /// <summary>
    /// Identifier of installment transaction selected from the installment list.
    /// </summary>
    public Guid InstallmentId
    {
        get => installmentId;
        set
        {
            // An unchanged id does nothing. An id set before initialization is loaded later by
            // InitializeAsync.
            if (!SetProperty(ref installmentId, value) || !IsInitialized)
            {
                return;
            }

            // The load is not awaited, so the setter returns before the display fields are
            // refilled.
            Task.Run(LoadInstallmentAsync);
        }
    }

    /// <summary>
    /// Read-only legal name of the installment's customer.
    /// </summary>
    public string CustomerName
    {
        get => customerName;
        private set => SetProperty(ref customerName, value);
    }

    /// <summary>
    /// Read-only installment document number.
    /// </summary>
    public string InstallmentDocumentNumber
    {
        get => installmentDocumentNumber;
        private set => SetProperty(ref installmentDocumentNumber, value);
    }

    /// <summary>
    /// Read-only installment plan display value.
    /// </summary>
    public string InstallmentPlanDisplayName
    {
        get => installmentPlanDisplayName;
        private set => SetProperty(ref installmentPlanDisplayName, value);
    }

    /// <summary>
    /// Read-only installment status display value.
    /// </summary>
    public string InstallmentStatusDisplayName
    {
        get => installmentStatusDisplayName;
        private set => SetProperty(ref installmentStatusDisplayName, value);
    }

    /// <summary>
    /// Read-only payment sequence number.
    /// </summary>
    public int OrderNumber
    {
        get => orderNumber;
        private set => SetProperty(ref orderNumber, value);
    }

    /// <summary>
    /// Read-only payment due date.
    /// </summary>
    public DateTime DueDate
    {
        get => dueDate;
        private set => SetProperty(ref dueDate, value);
    }

    /// <summary>
    /// Remaining amount still expected from this installment payment row.
    /// </summary>
    public decimal RemainingAmount
    {
        // Amount minus PaidAmount, never below 0. The validator rule and OnBeforeSave use it as
        // the upper limit for the payment.
        get => remainingAmount;
        private set => SetProperty(ref remainingAmount, value);
    }

    public AddInstallmentPaymentViewModel(
        ICaseTransactionAppService appService)
        : base(appService)
    {
        // All three services come from HostManager, not from the constructor parameters.
        installmentDataService = HostManager.GetRequiredService<IInstallmentAppService>();
        installmentPlanDataService = HostManager.GetRequiredService<IInstallmentPlanAppService>();
        installmentStatusManager = HostManager.GetRequiredService<InstallmentStatusManager>();

        ReportDocumentMenuItems = new ObservableCollection<SimpleMenuItem>();

        customerName = string.Empty;
        installmentDocumentNumber = string.Empty;
        installmentPlanDisplayName = string.Empty;
        installmentStatusDisplayName = string.Empty;

        // The add, edit and duplicate modes all use the same title.
        AddNewTitleResourceKey = "RecordPayment_Title";
        EditTitleResourceKey = "RecordPayment_Title";
        DuplicateTitleResourceKey = "RecordPayment_Title";
        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 560,
            Width = 460
        };
        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Height = 560,
            Width = 460
        };

        ShowSaveAndExitButton = true;
        ShowSaveButton = true;

        // The command takes a report key. It can run only for a saved installment payment with no
        // unsaved changes.
        PrintReceiptCommand = new AsyncCommand<string?>(OnPrintReceiptCommand, CanExecutePrintReceiptCommand);

        // Closing the view disposes the view model, which also removes its DataCache subscription.
        Closed += OnViewClosed;
    }

    public override void Dispose()
    {
        if (isDisposed)
        {
            return;
        }

        isDisposed = true;
        // Unsubscribing here means cache changes no longer reach a closed view.
        DataCache.PropertyChanged -= OnDataCachePropertyChanged;
        Closed -= OnViewClosed;

        base.Dispose();
    }

    private void OnViewClosed(object? sender, EventArgs e)
    {
        Dispose();
    }

    private void OnDataCachePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only the two cache entries this class reads trigger any work.
        if (isDisposed || e.PropertyName is not ("CustomerNames" or "CaseTransactionGroups"))
        {
            return;
        }

        // When the event arrives off the UI thread, the handler posts itself to the dispatcher and
        // repeats its checks there. Without an application dispatcher it runs in place.
        var dispatcher = System.Windows.Application.Current?.Dispatcher;
        if (dispatcher is not null && !dispatcher.CheckAccess())
        {
            dispatcher.InvokeAsync(() => OnDataCachePropertyChanged(sender, e));
            return;
        }

        if (e.PropertyName == "CustomerNames")
        {
            UpdateCustomerName();
            return;
        }

        // Any change to CaseTransactionGroups retries the default group, because that default
        // applies only once its id appears in the cached list.
        ApplyDefaultCaseTransactionGroup();
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var fileGroup = await FileMetadataCache.GetGroupAsync("ReportTemplates");
        reportTemplatesFileGroupId = fileGroup?.Id;

        if (reportTemplatesFileGroupId is { } fileGroupId)
        {
            var files = await FileMetadataCache.GetFilesAsync(fileGroupId);
            // Keeps active templates in the group whose names start with "InstallmentReceipt" and
            // end with "_" plus the current culture. For culture "en-US",
            // "InstallmentReceipt_A_en-US" matches and "InstallmentReceipt_A_de-DE" does not.
            var docs = files?.Where(w =>
                w.FileName.StartsWith("InstallmentReceipt") &&
                w.FileName.EndsWith($"_{ApplicationSettings.CultureName}") && 
                    w.FileGroupId == fileGroupId && w.IsActive);

            var items = docs?.Cast<IFileDto>().ToList() ?? [];

            foreach (var item in AppCommands.PrepareMenuItems(items))
            {
                ReportDocumentMenuItems.Add(item);
            }

            OnPropertyChanged(nameof(ReportDocumentMenuItems));

            // The first menu item is the fallback. The user-setting default replaces it only when
            // an item with that key exists.
            SelectedReportDocument = ReportDocumentMenuItems.FirstOrDefault();

            var settingsService = userSettingsManager.GetObject<InstallmentSettingsModel>("InstallmentSettings", new());
            var defaultName = settingsService?.DefaultInstallmentReceiptDocumentName;
            var default_item = ReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultName);
            if (default_item is not null)
            {
                SelectedReportDocument = default_item;
            }
        }

        // When the view was closed during the awaits above, the method stops before touching Model
        // or subscribing.
        if (isDisposed)
        {
            return;
        }

        Model.TransactionType = "Collection";

        if (Model.ValidatorService is ValidatorService<CreateCaseTransactionInput> validatorService)
        {
            // The rule reads RemainingAmount each time validation runs, so it follows the latest
            // loaded installment. With 150 remaining, 150 passes, while 0, 150.01 and null fail.
            // It is added only when the Model uses ValidatorService<CreateCaseTransactionInput>.
            validatorService.Validator.RuleFor(x => x.Amount)
                .Must(x => x is > 0 && x <= RemainingAmount)
                .WithMessage(L["InvalidAmount"]);
        }

        // Removing the handler before adding it keeps a single subscription if InitializeAsync
        // runs again.
        DataCache.PropertyChanged -= OnDataCachePropertyChanged;
        DataCache.PropertyChanged += OnDataCachePropertyChanged;

        // The installment is loaded here because the InstallmentId setter skips loading until
        // initialization has finished.
        await LoadInstallmentAsync();
        IsInitialized = true;
    }

    private async Task LoadInstallmentAsync()
    {
        // Everything is reset first. An empty id or a failed lookup then leaves blank fields and
        // RemainingAmount 0, which the validator rejects for any amount.
        currentInstallment = null;
        RemainingAmount = 0;
        CustomerName = string.Empty;
        InstallmentDocumentNumber = string.Empty;
        InstallmentPlanDisplayName = string.Empty;
        InstallmentStatusDisplayName = string.Empty;
        OrderNumber = 0;
        DueDate = DateTime.Today;

        if (InstallmentId == Guid.Empty)
        {
            return;
        }

        var installmentResponse = await installmentDataService.GetByIdAsync(InstallmentId);
        if (!installmentResponse.TryGetData(out var installmentDto) || installmentDto is null)
        {
            return;
        }

        currentInstallment = installmentDto;
        UpdateCustomerName();
        // A blank document number becomes "T" plus InternalId, so 42 gives "T42". This text is
        // also the payment's default DocumentNumber.
        InstallmentDocumentNumber = string.IsNullOrWhiteSpace(installmentDto.DocumentNumber)
            ? $"T{installmentDto.InternalId}"
            : installmentDto.DocumentNumber;
        InstallmentStatusDisplayName = installmentStatusManager.GetDisplayName(installmentDto.InstallmentStatus);
        OrderNumber = installmentDto.OrderNumber;
        DueDate = installmentDto.DueDate;
        // Amount 500 with PaidAmount 350 gives 150. Overpayment gives 0.
        RemainingAmount = Math.Max(0, installmentDto.Amount - installmentDto.PaidAmount);

        // The plan name is filled only when a plan id is present and its lookup succeeds.
        // Otherwise it stays empty.
        if (installmentDto.InstallmentPlanId is { } planId && planId != Guid.Empty)
        {
            var planResponse = await installmentPlanDataService.GetByIdAsync(planId);
            if (planResponse.TryGetData(out var planDto) && planDto is not null)
            {
                InstallmentPlanDisplayName = planDto.DocumentNumber;
            }
        }

        // The transaction type and customer are always overwritten. The date, amount, document
        // number and remark are filled only when the user has left them unset. An amount counts as
        // unset when it is null or not above 0.
        Model.TransactionType = "Collection";
        Model.CustomerId = installmentDto.CustomerId;
        Model.TransactionDate ??= DateTime.Today;
        if ((Model.Amount ?? 0) <= 0)
        {
            Model.Amount = RemainingAmount;
        }

        if (string.IsNullOrWhiteSpace(Model.DocumentNumber))
        {
            Model.DocumentNumber = InstallmentDocumentNumber;
        }

        if (string.IsNullOrWhiteSpace(Model.Remark))
        {
            Model.Remark = L["InstallmentPayment_Remark"];
        }

        // The "Installment_CaseDefinitionId" setting is applied only when the Model has no case
        // definition and the setting is not empty.
        var defaultCaseDefinitionId = ApplicationSettings?.GetPropertyValue<Guid?>(
            "Installment_CaseDefinitionId");

        if (Model.CaseDefinitionId is null || Model.CaseDefinitionId == Guid.Empty)
        {
            if (defaultCaseDefinitionId is { } defaultId && defaultId != Guid.Empty)
            {
                Model.CaseDefinitionId = defaultId;
            }
        }

        ApplyDefaultCaseTransactionGroup();

        // A new load can change whether printing is allowed.
        PrintReceiptCommand.RaiseCanExecuteChanged();
    }

    private void UpdateCustomerName()
    {
        // Without an installment or a customer id there is nothing to look up.
        if (currentInstallment is null || currentInstallment.CustomerId == Guid.Empty)
        {
            CustomerName = string.Empty;
            return;
        }

        // The name is empty when the cache entry is not this list type or has no matching
        // customer.
        var customerNames = DataCache["CustomerNames"] as List<CodeDisplayName<Guid?>>;
        CustomerName = customerNames?
            .FirstOrDefault(x => x.Code == currentInstallment.CustomerId)?.DisplayName
            ?? string.Empty;
    }

    private void ApplyDefaultCaseTransactionGroup()
    {
        // A group that is already chosen is kept.
        if (Model?.CaseTransactionGroupId is not null &&
            Model.CaseTransactionGroupId.Value != Guid.Empty)
        {
            return;
        }

        var defaultId = ApplicationSettings?.GetPropertyValue<Guid?>(
            "Installment_CaseTransactionGroupId");

        if (defaultId is null || defaultId.Value == Guid.Empty)
        {
            return;
        }

        var caseTransactionGroups = DataCache["CaseTransactionGroups"] as List<CodeDisplayName<Guid?>>;
        // The configured group is applied only if it exists in the cached groups list. Otherwise
        // the method waits for a later cache change.
        if (caseTransactionGroups?.Any(x => x.Code == defaultId.Value) == true)
        {
            Model!.CaseTransactionGroupId = defaultId.Value;
        }
    }

    private bool CanExecutePrintReceiptCommand(string? reportName)
    {
        // reportName is not used. Printing needs a saved Model (non-empty Id), no unsaved edits
        // and an installment.
        return Model is not null && Model.Id != Guid.Empty && !Model.IsDirty &&
               InstallmentId != Guid.Empty;
    }

    private async Task OnPrintReceiptCommand(string? reportName)
    {
        if (!CanExecutePrintReceiptCommand(reportName))
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        if (string.IsNullOrWhiteSpace(reportName))
        {
            // An empty key falls back to the selected menu item's key.
            reportName = SelectedReportDocument?.Key;
        }

        if (reportTemplatesFileGroupId is null)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        // Searches the report template group for a ".repx" file with that name, after leading
        // underscores are trimmed.
        var fileResponse = await fileDataService.FirstOrDefaultAsync(f =>
            f.FileName == reportName!.TrimStart('_') &&
            f.FileExtension == ".repx" &&
            f.FileGroupId == reportTemplatesFileGroupId);

        fileResponse.TryGetData(out var file);
        if (file?.FileContent is null || file.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        var installmentSettings = userSettingsManager
            .GetObject("InstallmentSettings", new InstallmentSettingsModel());

        // The ids are copied into locals so the print callback uses the values from when the
        // command started.
        var caseTransactionId = Model!.Id;
        var installmentId = InstallmentId;

        // The callback builds receipt info from the saved transaction, the installment and the
        // first adjustment record, if any. Every data source whose DataSource is the
        // CaseTransactionInfo type gets that instance and a null Constructor, and other data
        // sources stay as they are. A "Preview" CommandParameter selects preview. The printer and
        // copy count come from the user's installment settings.
        await AppCommands.PrintReport(file.FileContent, async odses =>
            {
                var adjustmentResponse = await adjustmentDataService.FirstOrDefaultAsync(_ => true);
                adjustmentResponse.TryGetData(out var adjustment);

                var info = await ReportDataUtils.CreateInstallmentPaymentReceiptInfoAsync(
                    ApplicationSettings,
                    CurrentUser,
                    caseTransactionId,
                    installmentId,
                    adjustment);

                foreach (var ods in odses)
                {
                    if (ods.DataSource is not Type dataSourceType || dataSourceType != typeof(CaseTransactionInfo))
                    {
                        continue;
                    }

                    ods.Constructor = null;
                    ods.DataSource = info;
                }

                await Task.CompletedTask;
            },
            SelectedReportDocument?.CommandParameter?.Equals("Preview") == true,
            installmentSettings.DefaultInstallmentReceiptPrinterName,
            installmentSettings.NumberOfInstallmentReceiptCopiesToPrint,
            false);
    }

    protected override async Task OnBeforeSave(CreateCaseTransactionInput model)
    {
        if (InstallmentId == Guid.Empty)
        {
            throw new InvalidOperationException(L["OperationFailed"]);
        }

        // The installment is read again so the limit includes payments recorded since the window
        // opened.
        var installmentResponse = await installmentDataService.GetByIdAsync(InstallmentId);
        if (!installmentResponse.TryGetData(out var installmentDto) || installmentDto is null)
        {
            throw new InvalidOperationException(L["OperationFailed"]);
        }

        currentInstallment = installmentDto;
        RemainingAmount = Math.Max(0, installmentDto.Amount - installmentDto.PaidAmount);
        UpdateCustomerName();

        if (currentInstallment.CustomerId == Guid.Empty)
        {
            // Payments for an installment without a customer are rejected.
            throw new InvalidOperationException(L["CustomerName"]);
        }

        var amount = model.Amount ?? 0;
        // With 150 remaining, an amount of 150 is accepted, while 0 or 200 throws.
        if (amount <= 0 || amount > RemainingAmount)
        {
            throw new InvalidOperationException(L["InvalidAmount"]);
        }

        // Stored for OnSave, which posts it after the transaction has an Id.
        pendingCollectionAmount = amount;
        model.TransactionDate ??= DateTime.Today;
        model.TransactionType = "Collection";
        // A null case definition or group becomes Guid.Empty.
        model.CaseDefinitionId ??= Guid.Empty;
        model.CaseTransactionGroupId ??= Guid.Empty;
        model.CustomerId = currentInstallment.CustomerId;
        model.DocumentNumber = string.IsNullOrWhiteSpace(model.DocumentNumber)
            ? InstallmentDocumentNumber
            : model.DocumentNumber;
        // The whole payment goes to Debt, with Receivable set to 0.
        model.Debt = amount;
        model.Receivable = 0;

        // The base hook runs last, after every field above has been set.
        await base.OnBeforeSave(model);
    }

    public override async Task OnSave(string? parameter)
    {
        await base.OnSave(parameter);

        // Posting is skipped when the save produced no Id, no amount is pending or no installment
        // is set.
        if (Model.Id == Guid.Empty || pendingCollectionAmount <= 0 || InstallmentId == Guid.Empty)
        {
            return;
        }

        // Posts a single installment and amount pair, linked to the saved transaction's Id.
        var collectionResponse = await installmentDataService.RecordCollectionByCaseTransactionAsync(
            Model.Id,
            [(InstallmentId, pendingCollectionAmount)]);

        // When posting fails, the saved transaction is fetched and deleted with its details, so it
        // does not remain without its installment posting. The method then throws.
        if (!collectionResponse.TryGetData())
        {
            var deleteResponse = await appService.GetByIdAsync(Model.Id);
            if (deleteResponse.TryGetData(out var caseTransactionDto) && caseTransactionDto is not null)
            {
                await appService.DeleteWithDetailsAsync(caseTransactionDto);
            }

            throw new InvalidOperationException(L["OperationFailed"]);
        }

        // Clearing the pending amount stops a later save that skips OnBeforeSave from posting it
        // again. Printing can now become available.
        pendingCollectionAmount = 0;
        PrintReceiptCommand.RaiseCanExecuteChanged();
    }

}
