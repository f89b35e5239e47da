/*
 * Records a payment against one installment as a case transaction of type "Collection", shows that
 * installment's details, and prints a receipt from a stored report template. InitializeAsync
 * builds the receipt menu from the "ReportTemplates" file group, adds a positive-amount rule,
 * subscribes to the data cache and loads the installment. OnAfterSetModel recovers the installment
 * id from an existing transaction when none was given. LoadInstallmentAsync resets every display
 * property, then fills them from the installment and its plan. OnBeforeUpdate stamps the model as
 * a collection before saving, and printing needs a saved, unchanged transaction linked to an
 * installment.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Mvvm;
using DevExpress.DataAccess.ObjectBinding;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System.Windows.Threading;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;

/// <summary>
/// قبض وصول قسط
/// </summary>
public class EditInstallmentPaymentViewModel
    : EditViewModel<Guid, CreateCaseTransactionInput, UpdateCaseTransactionInput, CaseTransactionDto,
        ICaseTransactionAppService>
{
    #region Fields

    /// <summary>
    /// Stops Dispose from running twice, and makes the cache handler and the rest of
    /// InitializeAsync do nothing after disposal.
    /// </summary>
    private bool isDisposed;

    // Services
    private readonly IInstallmentAppService installmentDataService = Obmerio.Core.Common.HostManager.GetRequiredService<IInstallmentAppService>();
    private readonly IInstallmentPlanAppService installmentPlanDataService = Obmerio.Core.Common.HostManager.GetRequiredService<IInstallmentPlanAppService>();
    private readonly InstallmentStatusManager installmentStatusManager = Obmerio.Core.Common.HostManager.GetRequiredService<InstallmentStatusManager>();

    /// <summary>
    /// Installment from the last LoadInstallmentAsync; it is null when there is no id or the lookup
    /// failed, and then OnBeforeUpdate throws.
    /// </summary>
    private InstallmentDto? currentInstallment;

    /// <summary>
    /// Id of the "ReportTemplates" file group, found in InitializeAsync; while it is null no
    /// receipt menu is built and printing reports a missing template.
    /// </summary>
    private Guid? reportTemplatesFileGroupId;
    private SimpleMenuItem? selectedReportDocument;

    /// <summary>
    /// أمر طباعة الإيصال
    /// </summary>
    public IAsyncCommand PrintReceiptCommand { get; }

    /// <summary>
    /// قائمة خيارات الطباعة
    /// </summary>
    public ObservableCollection<SimpleMenuItem> ReportDocumentMenuItems { get; } = [];

    /// <summary>
    /// الخيار المحدد
    /// </summary>
    public SimpleMenuItem? SelectedReportDocument
    {
        get => selectedReportDocument;
        set
        {
            SetProperty(ref selectedReportDocument, value);
            OnPropertyChanged();
            // While IsInitialized is false the choice is only stored; after it is set true at the
            // end of InitializeAsync, picking a menu item prints at once with that item's key.
            if (IsInitialized)
                PrintReceiptCommand.Execute(selectedReportDocument?.Key);
        }
    }

    private Guid installmentId;
    private string customerName = string.Empty;
    private string installmentDocumentNumber = string.Empty;
    private string installmentPlanDisplayName = string.Empty;
    private string installmentStatusDisplayName = string.Empty;
    private int orderNumber;
    private DateTime dueDate;
    private decimal remainingAmount;
    #endregion

    #region Services (existing)

    /// <summary>
    /// Resolved from the host on each access instead of being held in a field.
    /// </summary>
    private IFileAppService fileDataService => Obmerio.Core.Common.HostManager.GetRequiredService<IFileAppService>();

    private IAdjustmentAppService adjustmentDataService =>
        Obmerio.Core.Common.HostManager.GetRequiredService<IAdjustmentAppService>();

    #endregion

    public Guid InstallmentId
    {
        get => installmentId;
        set
        {
            // A changed id reloads the installment only once initialized; before that,
            // InitializeAsync does the load itself.
            if (SetProperty(ref installmentId, value) && IsInitialized)
                _ = LoadInstallmentAsync();
        }
    }

    /// <summary>
    /// اسم العميل
    /// </summary>
    public string CustomerName
    {
        get => customerName;
        private set => SetProperty(ref customerName, value);
    }

    /// <summary>
    /// رقم القسط
    /// </summary>
    public string InstallmentDocumentNumber
    {
        get => installmentDocumentNumber;
        private set => SetProperty(ref installmentDocumentNumber, value);
    }

    /// <summary>
    /// الخطة
    /// </summary>
    public string InstallmentPlanDisplayName
    {
        get => installmentPlanDisplayName;
        private set => SetProperty(ref installmentPlanDisplayName, value);
    }

    /// <summary>
    /// حالة القسط
    /// </summary>
    public string InstallmentStatusDisplayName
    {
        get => installmentStatusDisplayName;
        private set => SetProperty(ref installmentStatusDisplayName, value);
    }

    /// <summary>
    /// ترتيب القسط
    /// </summary>
    public int OrderNumber
    {
        get => orderNumber;
        private set => SetProperty(ref orderNumber, value);
    }

    /// <summary>
    /// تاريخ الاستحقاق
    /// </summary>
    public DateTime DueDate
    {
        get => dueDate;
        private set => SetProperty(ref dueDate, value);
    }

    /// <summary>
    /// المبلغ المتبقي
    /// </summary>
    public decimal RemainingAmount
    {
        get => remainingAmount;
        private set => SetProperty(ref remainingAmount, value);
    }

    /// <summary>
    /// Initializes view-model common settings and sets up the environment for editing Payment Order records.
    /// </summary>
    public EditInstallmentPaymentViewModel(ICaseTransactionAppService appService) : base(appService)
    {
        // All three keys are the same, so the new, edit and duplicate dialogs share one title.
        AddNewTitleResourceKey = "RecordPayment_Title";
        EditTitleResourceKey = "RecordPayment_Title";
        DuplicateTitleResourceKey = "RecordPayment_Title";

        CreateDialogOptions = new()
        {
            Size = DialogSize.Normal,
            Height = 560,
            Width = 460
        };

        EditDialogOptions = new()
        {
            Size = DialogSize.Normal,
            Height = 560,
            Width = 460
        };
        ShowSaveAndExitButton = true;
        ShowSaveButton = true;
        PrintReceiptCommand = new AsyncCommand<string>(OnPrintReceiptCommand, CanExecutePrintReceiptCommand);
        // Closing the view disposes this view model, which detaches both event handlers.
        Closed += OnViewClosed;
    }

    public override void Dispose()
    {
        if (isDisposed) return;
        isDisposed = true;
        // Detaching here stops the shared data cache from calling into this instance after
        // disposal.
        DataCache.PropertyChanged -= OnDataCachePropertyChanged;
        Closed -= OnViewClosed;
        base.Dispose();
    }

    private void OnViewClosed(object? sender, EventArgs e) => Dispose();

    private void OnDataCachePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a change to the "CustomerNames" entry matters, because that is the list
        // UpdateCustomerName reads.
        if (isDisposed || e.PropertyName != "CustomerNames") return;
        var dispatcher = System.Windows.Application.Current?.Dispatcher;
        // A change raised off the UI thread is posted back to the dispatcher so the bound
        // CustomerName is set there; with no application dispatcher it runs inline.
        if (dispatcher is not null && !dispatcher.CheckAccess())
        {
            dispatcher.InvokeAsync(() => OnDataCachePropertyChanged(sender, e));
            return;
        }
        UpdateCustomerName();
    }


    /// InitializeAsync
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // Initialize file group for report templates
        var fileGroup = await FileMetadataCache.GetGroupAsync("ReportTemplates");

        reportTemplatesFileGroupId = fileGroup?.Id;

        if (reportTemplatesFileGroupId != null)
        {
            var fileGroupId = reportTemplatesFileGroupId.Value;
            var files = await FileMetadataCache.GetFilesAsync(fileGroupId);
            // Keeps active receipt templates whose names end with "_" plus the culture name, e.g.
            // with culture "en-US" the file "InstallmentReceipt_en-US" is kept and
            // "InstallmentReceipt_ar" is dropped; a null file list gives an empty menu.
            var menuItems = AppCommands.PrepareMenuItems(
                files?.Where(w => w.FileName.StartsWith("InstallmentReceipt")
                                  && w.FileName.EndsWith("_"+ApplicationSettings.CultureName) 
                                  && w.FileGroupId == fileGroupId && w.IsActive)
                    .Cast<IFileDto>()
                    .ToList()
                ?? new List<IFileDto>());
            foreach (var menuItem in menuItems)
                ReportDocumentMenuItems.Add(menuItem);

            OnPropertyChanged(nameof(ReportDocumentMenuItems));
            // The first item is the fallback choice, replaced below when the saved default name
            // matches a key.
            SelectedReportDocument = ReportDocumentMenuItems.FirstOrDefault();
            
            var defaultName = userSettingsManager.GetObject("InstallmentSettings", new InstallmentSettingsModel())?.DefaultInstallmentReceiptDocumentName;

            // A saved name that matches no key, or a null name, leaves the first item selected.
            var selected = ReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultName);
            if (selected is not null)
                SelectedReportDocument = selected;
        }

        // Stops if the view was closed during the awaits above.
        if (isDisposed) return;
        // The rule is added only when the validator service is a ValidatorService of
        // UpdateCaseTransactionInput; `x is > 0` rejects null as well as zero or negative amounts.
        if (Model.ValidatorService is ValidatorService<UpdateCaseTransactionInput> validator)
            validator.Validator.RuleFor(x => x.Amount).Must(x => x is > 0).WithMessage(L["InvalidAmount"]);

        // Removing before adding keeps a repeated InitializeAsync from attaching the handler
        // twice.
        DataCache.PropertyChanged -= OnDataCachePropertyChanged;
        DataCache.PropertyChanged += OnDataCachePropertyChanged;

        await LoadInstallmentAsync();

        IsInitialized = true;
    }

    /// OnAfterSetModel
    public override async Task OnAfterSetModel(UpdateCaseTransactionInput model)
    {
        await base.OnAfterSetModel(model);

        // For an existing collection the editable amount is read back from Debt, where
        // OnBeforeUpdate stores the paid amount.
        if (model.TransactionType == "Collection")
            Model.Amount = model.Debt;

        // When an existing transaction is opened without an installment id, the first collection
        // linked to it supplies one. The field is written directly, so the setter's own reload
        // does not run; the load follows below.
        if (InstallmentId == Guid.Empty && model.Id != Guid.Empty)
        {
            var collectionResult = await installmentDataService.GetCollectionsByCaseTransactionIdAsync(model.Id);
            if (collectionResult.TryGetData(out var collections) && collections?.Count > 0)
                installmentId = collections[0].Item1;
        }

        await LoadInstallmentAsync();

        // Model id and dirty state may have changed, so print availability is checked again.
        PrintReceiptCommand.RaiseCanExecuteChanged();
    }
    
    private async Task LoadInstallmentAsync()
    {
        // Every display value is cleared first, so a missing id or failed lookup leaves the form
        // blank instead of showing the previous installment.
        currentInstallment = null;
        RemainingAmount = decimal.Zero;

        CustomerName = string.Empty;
        InstallmentDocumentNumber = string.Empty;
        InstallmentPlanDisplayName = string.Empty;
        InstallmentStatusDisplayName = string.Empty;
        OrderNumber = 0;
        DueDate = DateTime.Today;

        if (InstallmentId == Guid.Empty)
            return;

        var installmentResult = await installmentDataService.GetByIdAsync(InstallmentId);
        if (!installmentResult.TryGetData(out var installment) || installment is null)
            return;

        currentInstallment = installment;
        UpdateCustomerName();
        // With no document number the display falls back to "T" plus the internal id, e.g.
        // internal id 57 gives "T57".
        InstallmentDocumentNumber = string.IsNullOrWhiteSpace(installment.DocumentNumber)
            ? $"T{installment.InternalId}"
            : installment.DocumentNumber;
        InstallmentStatusDisplayName = installmentStatusManager.GetDisplayName(installment.InstallmentStatus);
        OrderNumber = installment.OrderNumber;
        DueDate = installment.DueDate;
        // Clamped at zero: amount 1000 with 1200 paid shows 0, not -200.
        RemainingAmount = Math.Max(0m, installment.Amount - installment.PaidAmount);

        // The plan is looked up only for a present, non-empty id; otherwise the plan name stays
        // empty.
        if (installment.InstallmentPlanId is Guid planId && planId != Guid.Empty)
        {
            var installmentPlanResult = await installmentPlanDataService.GetByIdAsync(planId);
            if (installmentPlanResult.TryGetData(out var installmentPlan) && installmentPlan is not null)
                InstallmentPlanDisplayName = installmentPlan.DocumentNumber;
        }

        PrintReceiptCommand.RaiseCanExecuteChanged();
    }

    private void UpdateCustomerName()
    {
        if (currentInstallment is null || currentInstallment.CustomerId == Guid.Empty)
        {
            CustomerName = string.Empty;
            return;
        }

        var customersList = DataCache["CustomerNames"] as List<CodeDisplayName<Guid?>>;
        CustomerName = customersList?.FirstOrDefault(x => x.Code == currentInstallment.CustomerId)?.DisplayName ?? string.Empty;
    }

    #region Print

    /// <summary>
    /// The report name does not affect the result; printing needs a saved transaction, no unsaved
    /// edits and a linked installment.
    /// </summary>
    private bool CanExecutePrintReceiptCommand(string? reportName)
    {
        return Model is not null && Model.Id != Guid.Empty
               && !Model.IsDirty && InstallmentId != Guid.Empty;
    }

    private async Task OnPrintReceiptCommand(string? reportName)
    {
        if (!CanExecutePrintReceiptCommand(reportName))
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Information);
            return;
        }

        // An empty key falls back to the selected menu item.
        if (string.IsNullOrWhiteSpace(reportName))
        {
            reportName = SelectedReportDocument?.Key;
        }

        if (reportTemplatesFileGroupId == null)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Information);
            return;
        }

        // Leading underscores are trimmed from the key before it is matched to a file name, and
        // only ".repx" files in the template group count.
        var fileResult = await fileDataService.FirstOrDefaultAsync(f => f.FileName == reportName.TrimStart('_') && f.FileExtension == ".repx" && f.FileGroupId == reportTemplatesFileGroupId);
        fileResult.TryGetData(out var file);
        // A missing file or empty content is reported as a missing template.
        if (file?.FileContent == null || file.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Information);
            return;
        }

        var installmentSettings = userSettingsManager.GetObject("InstallmentSettings", new InstallmentSettingsModel());

        // Ids are copied into locals before the data-source callback runs.
        var caseTransactionId = Model.Id;
        var installmentId = InstallmentId;
        await AppCommands.PrintReport(
            content: file.FileContent,
            setDataSource: async odses =>
            {
                (await adjustmentDataService.FirstOrDefaultAsync(_ => true)).TryGetData(out var adjustment);

                // The first adjustment record, if any, is passed with both ids; a failed lookup
                // leaves it at its default.
                var contentSource = await ReportDataUtils.CreateInstallmentPaymentReceiptInfoAsync(ApplicationSettings, CurrentUser, caseTransactionId, installmentId, adjustment);

                foreach (var ods in odses)
                {
                    // Only data sources declared with the CaseTransactionInfo type get the
                    // prepared receipt data, with their Constructor cleared; others stay as they
                    // are.
                    if (ods.DataSource is Type type && type == typeof(CaseTransactionInfo))
                    {
                        ods.Constructor = null;
                        ods.DataSource = contentSource;
                    }
                }

                await Task.CompletedTask;
            },
            showPreview: SelectedReportDocument?.CommandParameter?.Equals("Preview") == true,
            printerName: installmentSettings.DefaultInstallmentReceiptPrinterName,
            copies: installmentSettings.NumberOfInstallmentReceiptCopiesToPrint);
    }

    #endregion

    #region Save

    /// <summary>
    ///     Prepares the model as an installment collection before it is updated.
    /// </summary>
    protected override async Task OnBeforeUpdate(UpdateCaseTransactionInput model)
    {
        // Saving needs a loaded installment; otherwise the generic failure message is raised.
        if (InstallmentId == Guid.Empty || currentInstallment is null)
            throw new InvalidOperationException(L["OperationFailed"]);

        // Checked again here even without the validator rule; a null amount counts as zero and is
        // rejected.
        var amount = model.Amount ?? 0m;
        if (amount <= 0)
            throw new InvalidOperationException(L["InvalidAmount"]);

        // The payment is stored entirely as debt, e.g. amount 250 gives Debt 250 and Receivable 0,
        // which OnAfterSetModel later reads back into Amount.
        model.TransactionType = "Collection";
        model.CustomerId = currentInstallment.CustomerId;
        // A document number the user entered is kept; otherwise the installment's displayed number
        // is used.
        model.DocumentNumber = string.IsNullOrWhiteSpace(model.DocumentNumber) ? InstallmentDocumentNumber : model.DocumentNumber;
        model.Debt = amount;
        model.Receivable = 0m;

        await base.OnBeforeUpdate(model);
    }
    
    public override async Task OnSave(string? parameter)
    {
        await base.OnSave(parameter);
        // A save changes the id and dirty state, which can enable printing.
        PrintReceiptCommand.RaiseCanExecuteChanged();
    }

    #endregion
}
