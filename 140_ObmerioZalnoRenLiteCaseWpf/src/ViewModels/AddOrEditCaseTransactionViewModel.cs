/*
 * Backs a dialog for adding or editing a case transaction and printing a receipt for it. The
 * dialog edits a single Amount, which is stored as Debt or Receivable depending on the transaction
 * type: OnAfterSetModel reads it back from those fields and OnBeforeSave writes it to them. A
 * Transfer is stored as two linked rows. OnAfterSetModel finds the companion row and caches it in
 * secondEntity, and OnSave adds or updates that row before the base save writes the edited one.
 * InitializeAsync loads the receipt templates for the current culture, and the selected template
 * is stored in user settings and printed through PrintReceiptCommand.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Case.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Core.Settings;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Extensions;
using Obmerio.ZalnoRen.Reports;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;

/// <summary>
/// Generic arguments are the stored entity, its int key, the edited DTO (Model) and the data
/// service the base class uses for loading and saving.
/// </summary>
public class AddOrEditCaseTransactionViewModel : AddOrEditViewModel<CaseTransactionEntity, int, AddOrEditCaseTransactionDto, ICaseTransactionDataService>
{
    private bool allowChangeTransactionType;
    public bool AllowChangeTransactionType
    {
        get { return allowChangeTransactionType; }
        set
        {
            SetProperty(ref allowChangeTransactionType, value);
            // CanChangeTransactionType is computed, so the view is told to re-read it whenever one
            // of its inputs changes.
            OnPropertyChanged(nameof(CanChangeTransactionType));
        }
    }
    private bool isOnlyCustomer;
    public bool IsOnlyCustomer
    {
        get { return isOnlyCustomer; }
        set
        {
            SetProperty(ref isOnlyCustomer, value);
            // Same notification as AllowChangeTransactionType, because this flag is also an input
            // of CanChangeTransactionType.
            OnPropertyChanged(nameof(CanChangeTransactionType));
        }
    }
    /// <summary>
    /// New records can always pick a type; existing ones only when changes are allowed and
    /// IsOnlyCustomer is false.
    /// </summary>
    public bool CanChangeTransactionType => IsNew || (AllowChangeTransactionType && !IsOnlyCustomer);

    public DynamicCache DataCache => DynamicCache.Instance;

    /// <summary>
    /// These services are resolved from HostManager each time the property is read, not cached in a
    /// field.
    /// </summary>
    private IFileDataService fileDataService => HostManager.GetRequiredService<IFileDataService>();
    private IFileGroupDataService fileGroupDataService => HostManager.GetRequiredService<IFileGroupDataService>();
    private IAdjustmentDataService adjustmentDataService => HostManager.GetRequiredService<IAdjustmentDataService>();
    public IAsyncCommand PrintReceiptCommand { get; }
    public ObservableCollection<SimpleMenuItem> ReportDocumentMenuItems { get; private set; } = new ObservableCollection<SimpleMenuItem>();
    private SimpleMenuItem selectedReportDocument;
    public SimpleMenuItem SelectedReportDocument
    {
        get { return selectedReportDocument; }
        set
        {
            SetProperty(ref selectedReportDocument, value);
            OnPropertyChanged(nameof(SelectedReportDocument));

            // InitializeAsync sets the selection before IsInitialized becomes true, so loading the
            // menu neither overwrites the saved default nor starts a print.
            if (IsInitialized)
            {
                if (!string.IsNullOrWhiteSpace(selectedReportDocument?.Key))
                {
                    // Read-modify-write of the whole ReceiptSettings object, so only
                    // DefaultReceiptDocumentName changes.
                    var receiptSettings = userSettingsManager.GetObject("ReceiptSettings", new ReceiptSettings());
                    receiptSettings.DefaultReceiptDocumentName = selectedReportDocument.Key;
                    userSettingsManager.SetObject("ReceiptSettings", receiptSettings);
                }
            }

            // A user's pick from the menu also prints at once, with the chosen template name as
            // the command parameter.
            if (IsInitialized)
                PrintReceiptCommand.Execute(selectedReportDocument?.Key);
        }
    }
    private int? reportTemplatesFileGroupId;
    /// <summary>
    /// Companion row of a transfer, loaded in OnAfterSetModel and read by OnSave when an existing
    /// transfer is saved.
    /// </summary>
    private CaseTransactionEntity secondEntity;
    public ICustomerSearchViewModel CustomerSearchViewModel { get; }

    public AddOrEditCaseTransactionViewModel(ICaseTransactionDataService dataService) : base(dataService)
    {
        PrintReceiptCommand = new AsyncCommand<string>(OnPrintReceiptCommand, CanExecutePrintReceiptCommand);

        AddNewTitleResourceKey = "CaseTransaction_AddNewTitle";
        EditTitleResourceKey = "CaseTransaction_EditTitle";
        DublicateTitleResourceKey = "CaseTransaction_DublicateTitle";

        EditDialogOptions = new DialogOptions { Size = DialogSize.ExtraSmall, Height = 380, Width = 360 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.ExtraSmall, Height = 380, Width = 360 };

        CustomerSearchViewModel = HostManager.GetRequiredService<ICustomerSearchViewModel>();
        // Copies the chosen customer's Id into the model; the DTO is read dynamically, so it only
        // needs an Id member at runtime.
        CustomerSearchViewModel.AfterComplete = async (customerDto) =>
        {
            Model.CustomerId = ((dynamic)customerDto).Id;

            await Task.CompletedTask;
        };
        ShowSaveAndExitButton = true;
        ShowSaveButton = true;
    }

    /// <summary>
    /// Printing needs a saved record (Id above zero) with no unsaved edits. A null Model gives a
    /// null comparison, which is false.
    /// </summary>
    private bool CanExecutePrintReceiptCommand(string arg) => Model?.Id > 0 && !Model.IsDirty;

    public override async Task InitializeAsync()
    {
        // Templates live in the file group whose GroupType is "ReportTemplates"; without that
        // group the menu stays empty and printing warns.
        var reportTemplatesFileGroupResult = await fileGroupDataService.FirstOrDefaultAsync(w => w.GroupType == "ReportTemplates");
        this.reportTemplatesFileGroupId = reportTemplatesFileGroupResult.GetData()?.Id;

        if (this.reportTemplatesFileGroupId != null)
        {
            // Only files named "Receipt..." and ending in "_" plus the culture name are listed;
            // for culture en-US, "Receipt_en-US" matches and "Receipt_de-DE" does not.
            var filesResult = await fileDataService
                .GetListAsync(w => w.FileName.StartsWith("Receipt") && w.FileName.EndsWith(string.Format("_{0}", ApplicationSettings.CultureName)) && w.FileGroupId == this.reportTemplatesFileGroupId);
            filesResult.TryGetData(out var files);
            ReportDocumentMenuItems = new ObservableCollection<SimpleMenuItem>(files.Select((file) => new SimpleMenuItem
            {
                Key = file.FileName,
                Header = file.FileTitle,
                Value = file.Id,
            }));

            // The collection is replaced rather than filled, so the change must be raised by hand
            // for bindings to pick up the new instance.
            OnPropertyChanged(nameof(ReportDocumentMenuItems));

            // Defaults to the first template, then switches to the saved default if a file with
            // that name is still in the list.
            SelectedReportDocument = ReportDocumentMenuItems.FirstOrDefault();
            string defaultReceiptDocumentName = userSettingsManager.GetObject<ReceiptSettings>("ReceiptSettings", new ReceiptSettings())?.DefaultReceiptDocumentName;
            var item = ReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultReceiptDocumentName);
            if (item != null)
                SelectedReportDocument = item;
        }

        IsInitialized = true;
    }

    private async Task OnPrintReceiptCommand(string reportName)
    {
        if (Model?.Id <= 0)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return;
        }
        // The template name falls back from the parameter to the selected item's key, then to
        // plain "Receipt".
        if (string.IsNullOrEmpty(reportName))
            reportName = SelectedReportDocument?.Key;
        if (string.IsNullOrWhiteSpace(reportName))
            reportName = "Receipt";

        if (this.reportTemplatesFileGroupId == null)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        // The name is matched exactly and the extension is checked on its own field, so FileName
        // holds the name without ".repx".
        var fileResult = await fileDataService.FirstOrDefaultAsync(f => f.FileName == reportName
            && f.FileExtension == ".repx"
            && f.FileGroupId == this.reportTemplatesFileGroupId.Value);

        fileResult.TryGetData(out var file);

        if (file == null || file.FileContent == null || file.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        // The receipt data is built from the adjustment record whose id is ApplicationSettings.Id,
        // plus the current user and this transaction's Id.
        var adjustment = (await adjustmentDataService.GetByIdAsync(ApplicationSettings.Id.Value)).GetData();
        var data = await ReportDataUtils.CreateReceiptsInfo(ApplicationSettings, CurrentUser, Model.Id, adjustment);

        await AppCommands.ShowReportPreview(file.FileContent, (odses) =>
        {
            foreach (var ods in odses)
            {
                // Any object data source declared with the CaseTransactionInfo type gets the
                // prepared data. Its constructor is cleared so the report uses the data as given
                // instead of building an instance.
                if (ods.DataSource is Type type && type == typeof(CaseTransactionInfo))
                {
                    ods.Constructor = null;
                    ods.DataSource = data;
                }
            }
            return Task.CompletedTask;
        }, false);
    }

    protected override async Task OnBeforeSave(CaseTransactionEntity entity)
    {
        // Payment and Expense put Amount in Receivable and Collection puts it in Debt; the other
        // field is zeroed. Transfer and unknown types are left unchanged here, because OnSave sets
        // Transfer rows itself.
        if (Model!.TransactionType == "Payment")
        {
            entity.Debt = 0;
            entity.Receivable = Model.Amount;
        }
        else if (Model.TransactionType == "Collection")
        {
            entity.Debt = Model.Amount;
            entity.Receivable = 0;
        }
        else if (Model.TransactionType == "Expense")
        {
            entity.Debt = 0;
            entity.Receivable = Model.Amount;
        }

        await base.OnBeforeSave(entity);
    }

    public override async Task OnAfterSetModel(CaseTransactionEntity entity)
    {
        // Inverse of OnBeforeSave: Amount is read back from whichever field the type stores it in.
        if (((dynamic)entity).TransactionType == "Payment")
        {
            Model!.Amount = ((dynamic)entity).Receivable;
        }
        else if (((dynamic)entity).TransactionType == "Collection")
        {
            Model!.Amount = ((dynamic)entity).Debt;
        }
        else if (((dynamic)entity).TransactionType == "Expense")
        {
            Model!.Amount = ((dynamic)entity).Receivable;
        }
        else if (((dynamic)entity).TransactionType == "Transfer")
        {
            // A transfer row has only one side filled; if both are positive, Debt wins because it
            // is assigned last. Example: Receivable 0 and Debt 500 give Amount 500.
            if ((((dynamic)entity).Receivable) is decimal receivableValue && receivableValue > 0)
                Model!.Amount = ((dynamic)entity).Receivable;
            if ((((dynamic)entity).Debt) is decimal debtValue && debtValue > 0)
                Model!.Amount = ((dynamic)entity).Debt;
            // A positive TransferId marks the incoming row, which points at the outgoing row; this
            // row's case becomes Input and the linked row's case becomes Output.
            if (((dynamic)entity).TransferId is int transferId && transferId > 0)
            {
                var secondEntityResult = await dataService.GetByIdAsync(Model.TransferId.Value);
                if (secondEntityResult.TryEnsureSuccess(out this.secondEntity))
                {
                    if (this.secondEntity != null)
                    {
                        Model!.InputCaseDefinitionId = ((dynamic)entity).CaseDefinitionId;
                        Model!.OutputCaseDefinitionId = ((dynamic)this.secondEntity).CaseDefinitionId;
                    }
                }
                else
                {
                    // If loading the companion fails, the method returns early and the base
                    // OnAfterSetModel is skipped.
                    return;
                }
            }
            else
            {
                // A row with no TransferId is the outgoing side, so the incoming row is found by
                // its TransferId pointing back at this Id and the Input and Output roles swap.
                if (((Entity<int>)entity).Id > 0)
                {
                    var secondEntityResult = await dataService.FirstOrDefaultAsync(w => w.TransferId == entity.Id);
                    if (secondEntityResult.TryEnsureSuccess(out this.secondEntity))
                    {
                        if (this.secondEntity != null)
                        {
                            Model!.InputCaseDefinitionId = ((dynamic)this.secondEntity).CaseDefinitionId;
                            Model!.OutputCaseDefinitionId = ((dynamic)entity).CaseDefinitionId;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        await base.OnAfterSetModel(entity);
    }

    public override async Task OnSave(string parameter)
    {
        // Transfers are saved as two rows: an outgoing one in OutputCaseDefinitionId holding
        // Receivable, and an incoming one in InputCaseDefinitionId holding Debt and pointing at
        // the outgoing row through TransferId.
        if (Model.TransactionType == "Transfer")
        {
            // New transfer: the outgoing row is added first so its generated Id can be stored in
            // the model's TransferId before the base save writes the incoming row.
            if (Model.Id == 0)
            {
                var entity = EntityExtensions.To<AddOrEditCaseTransactionDto>(Model);
                entity.CaseDefinitionId = Model.OutputCaseDefinitionId;
                entity.Debt = 0;
                entity.Receivable = Model.Amount;
                //نشان میدهد این رکورد در هنگام ذخیره سازی مختص تبدیل حواله به حواله نیست
                entity.TransferId = 0;

                var updateEntity = EntityExtensions.ModelToEntity<AddOrEditCaseTransactionDto, CaseTransactionEntity>(entity);

                var res = await dataService.AddAsync(updateEntity);

                if (res.TryEnsureSuccess(out var createdEntity))
                {
                    Model.TransferId = ((Entity<int>)createdEntity).Id;

                    Model.CaseDefinitionId = Model.InputCaseDefinitionId;
                    Model.Debt = Model.Amount;
                    Model.Receivable = 0;
                }
                else
                {
                    // If the outgoing row can't be added, the model is not saved, so no incoming
                    // row is left without a partner.
                    return;
                }
            }
            else
            {
                // secondEntity is only set when the record was loaded as a transfer, so a record
                // whose type was changed to Transfer later has no companion to update.
                if (secondEntity == null)
                {
                    OnNotify(L["CaseTransaction_TransferConversionCannotBeAppliedAfterTransactionTypeChanged"], MessageTypes.Warning);
                    return;
                }

                // A companion with TransferId 0 is the outgoing row, which means the edited model
                // is the incoming row.
                if (secondEntity.TransferId == 0)
                {
                    var entity = EntityExtensions.To<AddOrEditCaseTransactionDto>(Model);
                    entity.CaseDefinitionId = Model.OutputCaseDefinitionId;
                    entity.Debt = 0;
                    entity.Receivable = Model.Amount;


                    var updateEntity = EntityExtensions.ModelToEntity<AddOrEditCaseTransactionDto, CaseTransactionEntity>(entity);
                    ((Entity<int>)updateEntity).Id = ((Entity<int>)secondEntity).Id;
                    updateEntity.TransferId = 0;
                    var entityResult = await dataService.UpdateAsync(((Entity<int>)updateEntity).Id, updateEntity);

                    if (entityResult.TryEnsureSuccess(out var updatedEntity))
                    {
                        Model.CaseDefinitionId = Model.InputCaseDefinitionId;
                        Model.Debt = Model.Amount;
                        Model.Receivable = 0;

                        // Keeps the model's link pointed at the updated outgoing row.
                        Model.TransferId = ((Entity<int>)secondEntity).Id;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // Otherwise the companion is the incoming row: it is rewritten with the input
                    // case and Debt, and it keeps its existing link.
                    var entity = EntityExtensions.To<AddOrEditCaseTransactionDto>(Model);
                    entity.CaseDefinitionId = Model.InputCaseDefinitionId;
                    entity.Debt = Model.Amount;
                    entity.Receivable = 0;

                    var updateEntity = EntityExtensions.ModelToEntity<AddOrEditCaseTransactionDto, CaseTransactionEntity>(entity);
                    ((Entity<int>)updateEntity).Id = ((Entity<int>)secondEntity).Id;
                    updateEntity.TransferId = secondEntity.TransferId;

                    var entityResult = await dataService.UpdateAsync(((Entity<int>)updateEntity).Id, updateEntity);

                    if (entityResult.TryEnsureSuccess(out var updatedEntity))
                    {
                        // The edited model becomes the outgoing row: Receivable holds the amount
                        // and TransferId is 0.
                        Model.CaseDefinitionId = Model.OutputCaseDefinitionId;
                        Model.Debt = 0;
                        Model.Receivable = Model.Amount;

                        Model.TransferId = 0;
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        // Reached for every type; for a Transfer it is reached only after the companion row was
        // added or updated successfully.
        await base.OnSave(parameter);
    }
}
