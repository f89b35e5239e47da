/*
 * Edits one installment in a dialog and turns any increase in its paid amount into a separate
 * "Collection" case transaction instead of saving that increase directly. InitializeAsync loads
 * the receipt report templates, adds a document-number uniqueness rule, hooks model change
 * handlers, loads the customer's installment plans and finds the last collection transaction for
 * receipt printing. On save, OnBeforeUpdate puts PaidAmount back to its stored value and keeps the
 * difference in pendingCollectionAmount. OnAfterUpdate then creates the case transaction and binds
 * it to the installment. Two flags block saving until initialization and model loading have
 * finished.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Installment.Wpf.Validators;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.Mvvm;
using FluentValidation;
using System.Collections.ObjectModel;
using System.Dynamic;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;

public class EditInstallmentViewModel
    : EditViewModel<Guid, CreateInstallmentInput, UpdateInstallmentInput, InstallmentDto, IInstallmentAppService>
{
    /// <summary>
    /// Resolved from HostManager on every access rather than cached; the same holds for the other
    /// service properties below.
    /// </summary>
    private IFileAppService fileDataService => HostManager.GetRequiredService<IFileAppService>();

    private IAdjustmentAppService adjustmentDataService => HostManager.GetRequiredService<IAdjustmentAppService>();

    public InstallmentStatusManager InstallmentStatusManager { get; } = HostManager.GetRequiredService<InstallmentStatusManager>();

    public InstallmentPlanStatusManager InstallmentPlanStatusManager { get; } = HostManager.GetRequiredService<InstallmentPlanStatusManager>();

    private IReadOnlyList<CodeDisplayName<Guid?>> installmentPlans = Array.Empty<CodeDisplayName<Guid?>>();

    public IReadOnlyList<CodeDisplayName<Guid?>> InstallmentPlans
    {
        get => installmentPlans;
        private set
        {
            SetProperty(ref installmentPlans, value);
            OnPropertyChanged(nameof(InstallmentPlans));
        }
    }

    /// <summary>
    /// Set by OnBeforeUpdate and used and cleared by OnAfterUpdate, so it only carries a value
    /// between those two calls of one save.
    /// </summary>
    private decimal pendingCollectionAmount;
    /// <summary>
    /// Stays null when no "ReportTemplates" file group exists, which leaves the report menu empty
    /// and makes printing show a not-found warning.
    /// </summary>
    private Guid? reportTemplatesFileGroupId;
    /// <summary>
    /// Guid.Empty means no collection transaction is known for this installment, and
    /// CanExecutePrintReceiptCommand then refuses to print.
    /// </summary>
    private Guid lastCollectionCaseTransactionId;
    /// <summary>
    /// Set at the end of InitializeAsync; together with isInstallmentModelLoaded it gates saving in
    /// CanSaveInstallment.
    /// </summary>
    private bool isInstallmentInitialized;
    private bool isInstallmentModelLoaded;

    private IInstallmentPlanAppService EfInstallmentPlanRepository =>
        HostManager.GetRequiredService<IInstallmentPlanAppService>();

    private ICaseTransactionAppService EfCaseTransactionRepository => HostManager.GetRequiredService<ICaseTransactionAppService>();

    public IAsyncCommand RecordPaymentCommand { get; }

    public IAsyncCommand CreateCaseCollectionCommand { get; }

    public IAsyncCommand PrintReceiptCommand { get; }

    public ObservableCollection<SimpleMenuItem> ReportDocumentMenuItems { get; } = [];

    private SimpleMenuItem selectedReportDocument;

    public SimpleMenuItem SelectedReportDocument
    {
        get => selectedReportDocument;
        // Picking a report from the menu prints it at once, but only while IsInitialized is true,
        // so selections made while it is false do not print.
        set
        {
            SetProperty(ref selectedReportDocument, value);
            OnPropertyChanged(nameof(SelectedReportDocument));
            if (IsInitialized)
            {
                PrintReceiptCommand.Execute(selectedReportDocument?.Key);
            }
        }
    }

    public bool ShowCollectionButtons => !IsFullyPaidInstallment;

    public bool ShowPrintReceiptButton => (Model?.PaidAmount ?? 0) > 0;

    /// <summary>
    /// Requires a positive Amount, so Amount 0 and PaidAmount 0 counts as not fully paid and keeps
    /// the collection buttons visible; Amount 100 with PaidAmount 100 counts as fully paid.
    /// </summary>
    private bool IsFullyPaidInstallment => (Model?.Amount ?? 0) > 0 && (Model?.PaidAmount ?? 0) >= (Model?.Amount ?? 0);

    public EditInstallmentViewModel(IInstallmentAppService appService) : base(appService)
    {
        // Both collection commands share CanCreateCaseCollection, so they are enabled only when
        // the model has a non-default CustomerId.
        RecordPaymentCommand = new AsyncCommand(OnRecordPaymentCommand, CanCreateCaseCollection);
        CreateCaseCollectionCommand = new AsyncCommand(OnCreateCaseCollectionCommand, CanCreateCaseCollection);
        PrintReceiptCommand = new AsyncCommand<string>(OnPrintReceiptCommand, CanExecutePrintReceiptCommand);

        AddNewTitleResourceKey = "Installment_AddNewTitle";
        EditTitleResourceKey = "Installment_EditTitle";
        DuplicateTitleResourceKey = "Installment_DuplicateTitle";

        EditDialogOptions = new DialogOptions { Size = DialogSize.Medium, Height = 460, Width = 460 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Medium, Height = 460, Width = 460 };
    }

    /// <summary>
    /// Each access builds a new validator instance.
    /// </summary>
    private InstallmentValidator installmentValidator => new();

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        var r = await FileMetadataCache.GetGroupAsync("ReportTemplates");
        reportTemplatesFileGroupId = r?.Id;
        if (reportTemplatesFileGroupId is Guid fileGroupId)
        {
            var files = await FileMetadataCache.GetFilesAsync(fileGroupId);
            // Keeps active files in the template group whose name starts with "InstallmentReceipt"
            // and ends with "_" plus the culture name; with culture "en-US" a file must end in
            // "_en-US".
            foreach (var smi in AppCommands.PrepareMenuItems(files?
                                             .Where(w => w.FileName.StartsWith("InstallmentReceipt") &&
                                                         w.FileName.EndsWith("_" + ApplicationSettings.CultureName) &&
                                                         w.FileGroupId == fileGroupId && w.IsActive).ToList() ?? new List<IFileDto>()))
            {
                ReportDocumentMenuItems.Add(smi);
            }

            OnPropertyChanged(nameof(ReportDocumentMenuItems));
            // Selects the first menu entry, then replaces it with the user's saved default receipt
            // name when an entry's Key matches that name.
            SelectedReportDocument = ReportDocumentMenuItems.FirstOrDefault();
            var defaultName = userSettingsManager
                .GetObject("InstallmentSettings", new InstallmentSettingsModel())?.DefaultInstallmentReceiptDocumentName;
            if (ReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultName) is { } d)
            {
                SelectedReportDocument = d;
            }
        }

        // Adds an async rule to the update validator that checks the document number is unique,
        // passing the model's own Id to IsDocumentNumberUnique; the cast assumes the validator
        // service is a ValidatorService<UpdateInstallmentInput>.
        DefaultValidatorOptions.WithMessage(
            (Model.ValidatorService as ValidatorService<UpdateInstallmentInput>)!.Validator.RuleFor(x => x).MustAsync((m, cancellation) =>
                // 验证 验证证件号码的唯一性
                installmentValidator.IsDocumentNumberUnique(m.DocumentNumber, m.Id)), L["Installment_DocumentNumber_UniqueValidation"]);
        // A customer change updates the create-collection command and reloads the plan list for
        // that customer. Amount, paid amount and status changes refresh button visibility and the
        // print command's state.
        Model.PropertyChanged += async (_, e) =>
        {
            if (e.PropertyName == nameof(UpdateInstallmentInput.CustomerId))
            {
                CreateCaseCollectionCommand.RaiseCanExecuteChanged();
                await LoadInstallmentPlansAsync();
            }

            if (e.PropertyName == nameof(UpdateInstallmentInput.Amount) ||
                e.PropertyName == nameof(UpdateInstallmentInput.PaidAmount) ||
                e.PropertyName == nameof(UpdateInstallmentInput.InstallmentStatus))
            {
                OnPropertyChanged(nameof(ShowCollectionButtons));
                OnPropertyChanged(nameof(ShowPrintReceiptButton));
                PrintReceiptCommand.RaiseCanExecuteChanged();
            }
        };

        // Plans and receipt state are loaded only after the handler is attached, so later model
        // edits keep both current.
        await LoadInstallmentPlansAsync();
        await RefreshReceiptStateAsync();
        isInstallmentInitialized = true;
        var modelId = Model?.Id;
        // A model with Id Guid.Empty leaves isInstallmentModelLoaded false, so saving stays
        // blocked until OnAfterSetModel sees a real Id; a null model or null Id counts as loaded.
        if (modelId is null || modelId != Guid.Empty)
        {
            isInstallmentModelLoaded = true;
        }
    }

    private bool CanCreateCaseCollection() =>
        Model?.CustomerId is not null && Model.CustomerId != default;

    private bool CanExecutePrintReceiptCommand(string reportName)
    {
        // The reportName argument is not used; printing needs a saved installment, a positive paid
        // amount and a known last collection transaction.
        return Model?.Id is not null && Model.Id != default && Model.PaidAmount > 0 && lastCollectionCaseTransactionId != Guid.Empty;
    }

    private Task OnRecordPaymentCommand()
    {
        if (!CanCreateCaseCollection())
        {
            return Task.CompletedTask;
        }

        // Opens the payment view with the current InstallmentId and reloads this installment from
        // the service when that view completes.
        return AppCommands.ShowCreateView("AddInstallmentPayment", ReloadCurrentInstallmentAsync, onSetViewModelParameters: _ =>
        {
            var newEntity = new ExpandoObject();
            newEntity.TryAdd("InstallmentId", Model.Id);
            return Task.FromResult(newEntity);
        });
    }

    private Task OnCreateCaseCollectionCommand()
    {
        if (!CanCreateCaseCollection())
        {
            return Task.CompletedTask;
        }

        // Opens the case transaction view prefilled with this customer and TransactionType
        // "Collection", limits it to that customer, and reloads this installment afterwards.
        return AppCommands.ShowCreateView("AddCaseTransaction", ReloadCurrentInstallmentAsync,
            onSetModelParameters: (model, operation) =>
            {
                var newEntity = new ExpandoObject();
                newEntity.TryAdd(nameof(Model.CustomerId), Model.CustomerId);
                newEntity.TryAdd("TransactionType", "Collection");
                return Task.FromResult(newEntity);
            },
            onSetViewModelParameters: _ =>
            {
                var newEntity = new ExpandoObject();
                newEntity.TryAdd("IsOnlyCustomer", true); // 只查询当前客户
                return Task.FromResult(newEntity);
            });
    }

    private async Task ReloadCurrentInstallmentAsync()
    {
        // An unsaved installment (Id Guid.Empty) has nothing to reload.
        if (Model?.Id is not Guid id || id == Guid.Empty)
        {
            return;
        }

        var response = await appService.GetByIdAsync(id);
        if (response.TryGetData(out var dto) && dto is not null)
        {
            // The fresh DTO is copied into the existing Model and then passed through
            // OnAfterSetModel, which refreshes the receipt state and the loaded flag.
            await OnAfterSetModel(SetModel(dto));
        }
    }

    public override async Task OnAfterSetModel(UpdateInstallmentInput model)
    {
        await base.OnAfterSetModel(model);
        await RefreshReceiptStateAsync();
        // True unless the model has Id Guid.Empty; a null model or null Id also counts as loaded.
        isInstallmentModelLoaded = model?.Id is not Guid id || id != Guid.Empty;
    }

    /// <summary>
    /// Copies the DTO fields onto the current Model object instead of replacing it, so the
    /// validator rule and PropertyChanged handler added in InitializeAsync stay attached to the
    /// same instance.
    /// </summary>
    private UpdateInstallmentInput SetModel(InstallmentDto dto)
    {
        Model.InstallmentPlanId = dto.InstallmentPlanId;
        Model.CustomerId = dto.CustomerId;
        Model.DocumentNumber = dto.DocumentNumber;
        Model.OrderNumber = dto.OrderNumber;
        Model.DueDate = dto.DueDate;
        Model.Amount = dto.Amount;
        Model.PaidAmount = dto.PaidAmount;
        Model.InstallmentStatus = dto.InstallmentStatus;
        Model.Notes = dto.Notes;
        return Model;
    }

    private async Task RefreshReceiptStateAsync()
    {
        // Cleared first, so any case that skips the query or gets no data leaves printing
        // disabled.
        lastCollectionCaseTransactionId = Guid.Empty;
        if (Model is { Id: var id, CustomerId: var customerId } &&
            id != Guid.Empty && customerId != Guid.Empty && Model.PaidAmount > 0)
        {
            // 查询最后一笔收款日记业务ID
            var transactionResponse = await appService.GetLastCollectionCaseTransactionIdAsync(Model.CustomerId, Model.Id);
            // The out variable has the same name as the field, so the field is assigned through
            // this.
            if (transactionResponse.TryGetData(out var lastCollectionCaseTransactionId))
            {
                this.lastCollectionCaseTransactionId = lastCollectionCaseTransactionId;
            }
        }

        // Raised on every path so the buttons and print command match the latest state even when
        // no query was made.
        OnPropertyChanged(nameof(ShowCollectionButtons));
        OnPropertyChanged(nameof(ShowPrintReceiptButton));
        PrintReceiptCommand.RaiseCanExecuteChanged();
    }

    private async Task LoadInstallmentPlansAsync()
    {
        // With no customer, or when the plan query returns no data, the list holds only the "none"
        // entry and the selected plan is cleared.
        var customerId = Model?.CustomerId ?? Guid.Empty;
        if (customerId == Guid.Empty)
        {
            InstallmentPlans = [
                new CodeDisplayName<Guid?>(null, L["InstallmentPlan_None"])
            ];
            Model.InstallmentPlanId = null;
            return;
        }

        var response = await EfInstallmentPlanRepository.GetByCustomerIdAsync(customerId);
        if (!response.TryGetData(out var plans) || plans is null)
        {
            InstallmentPlans = [
                new CodeDisplayName<Guid?>(null, L["InstallmentPlan_None"])
            ];
            Model.InstallmentPlanId = null;
            return;
        }

        var options = new List<CodeDisplayName<Guid?>>(plans.Count + 1)
        {
            new(null, L["InstallmentPlan_None"])
        };
        // Newest Id first, after the "none" entry. A plan without a source shows as "P-7
        // (Status)"; a plan with a source shows as "P-7-SourceType-SourceId (Status)", using the
        // status display name.
        options.AddRange(plans.OrderByDescending(x => x.Id)
            .Select(x => !x.SourceId.HasValue || x.SourceId.Value == Guid.Empty
                                         ? new CodeDisplayName<Guid?>(x.Id, x.DocumentNumber + $" ({InstallmentPlanStatusManager.GetDisplayName(x.InstallmentPlanStatus)})")
                                         : new CodeDisplayName<Guid?>(x.Id, $"{x.DocumentNumber}-{x.SourceType}-{x.SourceId} ({InstallmentPlanStatusManager.GetDisplayName(x.InstallmentPlanStatus)})")));
        InstallmentPlans = options;
        // Clears a selected plan that is no longer offered for this customer, so the model never
        // points at a plan missing from the list.
        if (Model.InstallmentPlanId.HasValue &&
            options.All(x => x.Code != Model.InstallmentPlanId))
        {
            Model.InstallmentPlanId = null;
        }
    }

    protected override async Task OnBeforeUpdate(UpdateInstallmentInput model)
    {
        // Throws instead of notifying because this runs inside the base update; OnSave checks the
        // same condition first and only warns.
        if (!CanSaveInstallment(model))
        {
            throw new InvalidOperationException(L["Installment_LoadingCannotSave"]);
        }

        pendingCollectionAmount = 0;
        if (model is not null && model.PaidAmount > 0)
        {
            var enteredPaidAmount = model.PaidAmount;
            var paidAmountBeforeSave = 0m;
            // For a new installment the paid amount before saving is taken as 0.
            if (model.Id != Guid.Empty)
            {
                var latestResponse = await appService.GetByIdAsync(model.Id);
                if (latestResponse.TryGetData(out var latestModel) && latestModel is not null)
                {
                    paidAmountBeforeSave = latestModel.PaidAmount;
                }
            }

            // Example: Amount 100, stored PaidAmount 40, entered 70 gives 30, which is within the
            // allowed 60 (100 − 40). Entering 30 gives −10 and entering 120 gives 80 above 60, and
            // both throw.
            pendingCollectionAmount = enteredPaidAmount - paidAmountBeforeSave;
            if (pendingCollectionAmount < 0 || pendingCollectionAmount > Math.Max(0, model.Amount - paidAmountBeforeSave))
            {
                throw new InvalidOperationException(L["InvalidAmount"]);
            }

            if (pendingCollectionAmount > 0)
            {
                // Here a missing case definition setting only warns;
                // RecordCollectionThroughCaseTransactionAsync throws for the same setting after
                // the installment update has run.
                var defaultCaseDefinitionIdForCollection = ApplicationSettings?.GetPropertyValue<Guid?>("Installment_CaseDefinitionId");
                if (defaultCaseDefinitionIdForCollection is null || defaultCaseDefinitionIdForCollection.Value == Guid.Empty)
                {
                    var message = L["Installment_CaseDefinitionId_RequiredForCollection"];
                    OnNotify(message, MessageTypes.Warning);
                }

                // The installment is saved with its old paid amount and a status worked out from
                // it. The new payment is added later by binding the collection transaction; in the
                // example above PaidAmount goes back to 40 and the status becomes
                // Pending_PartiallyPaid.
                model.PaidAmount = paidAmountBeforeSave;
                model.InstallmentStatus = GetInstallmentStatus(paidAmountBeforeSave, model.Amount, model.DueDate);
            }
        }

        await base.OnBeforeUpdate(model);
    }

    protected override async Task OnAfterUpdate(UpdateInstallmentInput model)
    {
        await base.OnAfterUpdate(model);
        // With no pending collection only the receipt state is refreshed.
        if (pendingCollectionAmount <= 0)
        {
            await RefreshReceiptStateAsync();
            return;
        }

        // Runs after the base update, so the installment is already saved when the case
        // transaction is created or fails.
        await RecordCollectionThroughCaseTransactionAsync(model, pendingCollectionAmount);
        pendingCollectionAmount = 0;
        await RefreshReceiptStateAsync();
    }

    public override async Task OnSave(string parameter)
    {
        // Warns instead of saving while initialization or model loading is incomplete, or while
        // the model has Id Guid.Empty.
        if (!CanSaveInstallment(Model))
        {
            OnNotify(L["Installment_LoadingCannotSave"], MessageTypes.Warning);
            return;
        }

        await base.OnSave(parameter);
    }

    private bool CanSaveInstallment(UpdateInstallmentInput model) =>
        isInstallmentInitialized && isInstallmentModelLoaded &&
        (model?.Id is not Guid id || id != Guid.Empty);

    /// <summary>
    /// Example with Amount 100: paid 100 gives "Paid", paid 40 gives "Pending_PartiallyPaid", and
    /// paid 0 gives "Pending_PastDue" if the due date is before today, otherwise "Pending_NotDue".
    /// Amount 0 with paid 0 gives "Paid".
    /// </summary>
    private static string GetInstallmentStatus(decimal paidAmount, decimal amount, DateTime dueDate)
    {
        if (paidAmount >= amount)
        {
            return "Paid";
        }

        if (paidAmount > 0)
        {
            return "Pending_PartiallyPaid";
        }

        return dueDate.Date < DateTime.Today ? "Pending_PastDue" : "Pending_NotDue";
    }

    /// <summary>
    /// Creates a Collection case transaction for the amount and binds it to this installment, then
    /// remembers its Id for receipt printing.
    /// </summary>
    private async Task RecordCollectionThroughCaseTransactionAsync(UpdateInstallmentInput model, decimal collectionAmount)
    {
        if (model is null || model.Id == Guid.Empty || collectionAmount <= 0)
        {
            return;
        }

        var customerId = model.CustomerId;
        // Falls back to the installment plan's customer when the model has no customer.
        if (customerId == Guid.Empty && model.InstallmentPlanId is Guid planId && planId != Guid.Empty)
        {
            var planResponse = await EfInstallmentPlanRepository.GetByIdAsync(planId);
            if (planResponse.TryGetData(out var plan) && plan is not null)
            {
                customerId = plan.CustomerId;
            }
        }

        if (customerId == Guid.Empty)
        {
            throw new InvalidOperationException(L["CustomerName"]);
        }

        var defaultCaseDefinitionId = ApplicationSettings?.GetPropertyValue<Guid?>("Installment_CaseDefinitionId");
        if (defaultCaseDefinitionId is null || defaultCaseDefinitionId.Value == Guid.Empty)
        {
            throw new InvalidOperationException(L["Installment_CaseDefinitionId_RequiredForCollection"]);
        }
        // The transaction group setting is optional; when it is null, Guid.Empty is sent.
        var defaultCaseTransactionGroupId = ApplicationSettings?.GetPropertyValue<Guid?>("Installment_CaseTransactionGroupId");

        var documentNumber = model.DocumentNumber;
        if (string.IsNullOrWhiteSpace(documentNumber))
        {
            var installmentResponse = await appService.GetByIdAsync(model.Id);
            if (!installmentResponse.TryGetData(out var installment) || installment is null)
            {
                throw new InvalidOperationException(L["OperationFailed"]);
            }

            // With no document number of its own, the transaction uses "T" plus the installment's
            // InternalId, for example "T15".
            documentNumber = $"T{installment.InternalId}";
        }

        // Dated today, with the collected amount as Debt and Receivable 0.
        var caseTransactionResult = await EfCaseTransactionRepository.AddAsync(new CreateCaseTransactionInput
        {
            TransactionDate = DateTime.Today,
            TransactionType = "Collection",
            CaseDefinitionId = defaultCaseDefinitionId.Value,
            CaseTransactionGroupId = defaultCaseTransactionGroupId ?? Guid.Empty,
            CustomerId = customerId,
            DocumentNumber = documentNumber,
            Debt = collectionAmount,
            Receivable = 0m,
            Remark = L["InstallmentPayment_Remark"]
        }, true);
        if (!caseTransactionResult.TryGetData(out var createdCaseTransaction) || createdCaseTransaction is null)
        {
            throw new InvalidOperationException(L["OperationFailed"]);
        }

        // Binds the single (installment Id, amount) pair to the new transaction.
        var bindResult =
            await appService.RecordCollectionByCaseTransactionAsync(createdCaseTransaction.Id, [(model.Id, collectionAmount)]);
        // If binding fails, the transaction just created is fetched and deleted with its details
        // so no unbound collection remains, and then the save reports failure.
        if (!bindResult.TryGetData())
        {
            var rollbackResult = await EfCaseTransactionRepository.GetByIdAsync(createdCaseTransaction.Id);
            if (rollbackResult.TryGetData(out var caseTransaction) && caseTransaction is not null)
            {
                await EfCaseTransactionRepository.DeleteWithDetailsAsync(caseTransaction);
            }

            throw new InvalidOperationException(L["OperationFailed"]);
        }

        lastCollectionCaseTransactionId = createdCaseTransaction.Id;
    }

    private async Task OnPrintReceiptCommand(string reportName)
    {
        if (!CanExecutePrintReceiptCommand(reportName))
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }

        // An empty argument falls back to the key of the selected menu entry.
        if (string.IsNullOrWhiteSpace(reportName))
        {
            reportName = SelectedReportDocument?.Key;
        }

        if (reportTemplatesFileGroupId is null)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        // Looks up a .repx template in the report group whose name equals the report name with
        // leading underscores removed.
        var fileResponse = await fileDataService.FirstOrDefaultAsync(f =>
            f.FileName == reportName.TrimStart('_') && f.FileExtension == ".repx" &&
            f.FileGroupId == reportTemplatesFileGroupId);
        fileResponse.TryGetData(out FileDto file);
        if (file?.FileContent == null || file.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        var installmentSettings = userSettingsManager
            .GetObject("InstallmentSettings", new InstallmentSettingsModel());
        // Copied into locals so the report callback uses the values from the moment printing was
        // requested.
        var caseTransactionId = lastCollectionCaseTransactionId;
        var installmentId = Model.Id;
        await AppCommands.PrintReport(file.FileContent, async odses =>
        {
            // Uses the first adjustment record found, or null if there is none, as input for the
            // receipt data.
            var adjustmentResponse = await adjustmentDataService.FirstOrDefaultAsync(_ => true);
            adjustmentResponse.TryGetData(out AdjustmentDto? adjustment);
            var ainfos = await ReportDataUtils.CreateInstallmentPaymentReceiptInfoAsync(ApplicationSettings,
                CurrentUser, caseTransactionId, installmentId, adjustment);
            foreach (var ds in odses)
            {
                // Only data sources declared as the CaseTransactionInfo type are replaced with the
                // built receipt data; their constructor is cleared so the supplied objects are
                // used as they are.
                if (ds.DataSource is Type t && t == typeof(CaseTransactionInfo))
                {
                    ds.Constructor = null;
                    ds.DataSource = ainfos;
                }
            }

            await Task.CompletedTask;
        }, selectedReportDocument?.CommandParameter?.Equals("Preview") == true,
            installmentSettings.DefaultInstallmentReceiptPrinterName,
            installmentSettings.NumberOfInstallmentReceiptCopiesToPrint, false);
    }
}
