/*
 * Drives the dialog for adding, editing or duplicating a customer, together with one image file
 * kept in a separate file store. On initialization it adds two async uniqueness rules, for code
 * and name, to the model's validator, and prepares an empty file model tied to the
 * "CustomerImages" file group. When a saved customer is set, its stored image is loaded into that
 * file model. After the customer is saved, the image is updated or added with the customer's id as
 * its reference. Commands load, edit or remove the image, change the status after confirmation,
 * and open transaction and file lists for saved customers.
 */
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Wpf.Dialogs.Options;
using Obmerio.ZalnoRen.Lite.Customer.Wpf.Validators;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Core.Settings;
using Obmerio.Wpf.Common;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using DevExpress.Mvvm;
using FluentValidation;
using Microsoft.Win32;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

public class AddOrEditCustomerViewModel : AddOrEditViewModel<CustomerEntity, int, AddOrEditCustomerDto
        , ICustomerDataService>
{
    /// <summary>
    /// Shared cache instance; OnSaveCompleted reloads one of its entries after every save.
    /// </summary>
    public DynamicCache DataCache => DynamicCache.Instance;

    /// <summary>
    /// Filled by NewFileModel from the "CustomerImages" group lookup, and used to narrow file
    /// lookups by reference id; it stays null if the lookup fails or finds no group.
    /// </summary>
    private int? customersFileGroupId;
    /// <summary>
    /// Resolved from the host on every access, as is fileDataService below, rather than held in a
    /// field.
    /// </summary>
    private IFileGroupDataService fileGroupDataService =>
        HostManager.GetRequiredService<IFileGroupDataService>();

    private IFileDataService fileDataService =>
        HostManager.GetRequiredService<IFileDataService>();

    public IAsyncCommand RemoveImage { get; }
    public IAsyncCommand LoadImage { get; }
    public IAsyncCommand OpenImageEditor { get; }
    public IAsyncCommand CustomerTransactionListCommand { get; }
    public IAsyncCommand ChangeCustomerStatuCommand { get; }
    public IAsyncCommand ShowFileListCommand { get; }

    public AddOrEditCustomerViewModel(ICustomerDataService dataService) :
        base(dataService)
    {
        AddNewTitleResourceKey = "Customer_AddNewTitle";
        EditTitleResourceKey = "Customer_EditTitle";
        DublicateTitleResourceKey = "Customer_DublicateTitle";

        // Edit and create dialogs share the same extra-large 900 by 660 size.
        EditDialogOptions = new()
        {
            Size = DialogSize.XLarge,
            Height = 660,
            Width = 900
        };

        CreateDialogOptions = new()
        {
            Size = DialogSize.XLarge,
            Height = 660,
            Width = 900
        };
        RemoveImage = new AsyncCommand(OnRemoveImage);
        LoadImage = new AsyncCommand(OnLoadImage);
        OpenImageEditor = new AsyncCommand(OnOpenImageEditor);
        // Both list commands can only execute once the customer has an id above zero, so an
        // unsaved or missing model keeps them disabled.
        CustomerTransactionListCommand = new AsyncCommand(OnCustomerTransactionListCommand, CanCustomerTransactionListCommand);
        ChangeCustomerStatuCommand = new AsyncCommand<string>(OnChangeCustomerStatu);
        ShowFileListCommand = new AsyncCommand<string>(OnShowFileListCommand, CanShowFileListCommand);
    }
    /// <summary>
    /// With a null Model the comparison is null &gt; 0, which is false.
    /// </summary>
    private bool CanCustomerTransactionListCommand()
    {
        return this.Model?.Id > 0;
    }
    private bool CanShowFileListCommand(string arg)
    {
        return this.Model?.Id > 0;
    }
    private async Task OnShowFileListCommand(string arg)
    {
        // The reference table "Customers" matches the one NewFileModel sets on the image, so this
        // list shows files referencing this customer.
        await AppCommands.ShowListView("ListOfFile", options =>
        {
            options.ReferenceId = this.Model.Id;
            options.ReferenceTable = "Customers";
        });
    }
    /// <summary>
    /// Each access builds a new validator instance.
    /// </summary>
    private CustomerValidator customerValidator => new();
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validator = Model.ValidatorService as ValidatorService<AddOrEditCustomerDto>;

        // Rules target the whole dto so both value and Id reach the uniqueness check, letting it
        // take the record being edited into account.
        validator.Validator.RuleFor(x => x).MustAsync(async (m, cancellation) =>
        {
            return await customerValidator.IsCustomerCodeUniqueCached(m.CustomerCode, m.Id);
        }).WithMessage(L["Customer_CustomerCode_UniqueValidation"]);

        validator.Validator.RuleFor(x => x).MustAsync(async (m, cancellation) =>
        {
            return await customerValidator.IsCustomerNameUniqueCached(m.CustomerName, m.Id);
        }).WithMessage(L["Customer_CustomerName_UniqueValidation"]);

        // Runs after base initialization, so every initialized dialog starts with an empty image
        // slot.
        await NewFileModel();
    }
    private async Task NewFileModel()
    {
        // Assigned to the field, not the property, so no change notification is raised here;
        // callers that replace the image raise it themselves.
        this.fileModel = new AddOrEditFileDto();
        var fileGroup = await fileGroupDataService.FirstOrDefaultAsync(w => w.GroupType == "CustomerImages");
        // On a failed lookup the new file model is kept but has no group id and is never
        // initialized.
        if (fileGroup.TryEnsureSuccess(out var group) != true)
        {
            return;
        }
        customersFileGroupId = group?.Id;
        fileModel.FileGroupId = customersFileGroupId;
        fileModel.ReferenceTable = "Customers";
        await fileModel.InitializeAsync();
        // Dirty flag is cleared and then tracking switched on, so only later user edits mark the
        // image dirty.
        fileModel.SetIsDirty(false);
        fileModel.SetIsDirtyActive(true);
        await Task.CompletedTask;
    }
    AddOrEditFileDto? fileModel;
    public AddOrEditFileDto? FileModel
    {
        get => fileModel;
        set => SetProperty(ref fileModel, value);
    }
    /// <summary>
    /// Runs after the customer is saved, and saves the image only when it has content and passes
    /// validation. A file that already has an id is reloaded, overwritten from the model and
    /// updated. Otherwise the file referencing this customer in the image group is looked up, or a
    /// new one is created, filled from the model, given the new customer id and added.
    /// </summary>
    protected override async void OnSaveCompleted(CustomerEntity? entity, string? parameter)
    {
        if (FileModel?.FileContent != null && FileModel.IsValid)
        {
            FileEntity? customerFile;
            if (FileModel.Id > 0)
            {
                var fileResponse = await fileDataService.GetByIdAsync(FileModel.Id);

                // Any early return here skips both the cache reload and the base completion call.
                if (fileResponse.TryEnsureSuccess(out var file) != true || file == null)
                {
                    return;
                }

                FileModel.ModelToEntity(file);
                file.FileModificationTime = DateTime.UtcNow;
                var updateResponse = await fileDataService.UpdateAsync(file.Id, file);
                updateResponse.TryEnsureSuccess(out customerFile);
            }
            else
            {
                // entity.Id is used because a freshly added customer only gets its id from the
                // saved entity.
                var response = await fileDataService.GetByReferenceIdAsync(entity.Id, customersFileGroupId);

                if (response.TryEnsureSuccess(out customerFile) != true)
                {
                    return;
                }

                if (customerFile == null)
                {
                    customerFile = new ();
                }

                FileModel.ModelToEntity(customerFile);
                customerFile.ReferenceId = entity.Id;
                customerFile.FileModificationTime = DateTime.UtcNow;
                var addResponse = await fileDataService.AddAsync(customerFile);
                addResponse.TryEnsureSuccess(out customerFile);
            }
        }

        await DataCache.ReLoad("Products");

        base.OnSaveCompleted(entity, parameter);
    }
    /// <summary>
    /// Loads the stored image for a saved customer, using the group id captured by NewFileModel to
    /// find the file referencing it.
    /// </summary>
    public override async Task OnAfterSetModel(CustomerEntity entity)
    {
        await base.OnAfterSetModel(entity);
        if (entity?.Id > 0)
        {
            var fileResponse = await fileDataService.GetByReferenceIdAsync(this.Model.Id, customersFileGroupId);
            // TryGetData leaves file null on failure, so a missing image simply leaves the empty
            // file model in place.
            fileResponse.TryGetData(out FileEntity file);

            if (file != null)
            {
                file.EntityToModel(this.FileModel);
                OnPropertyChanged(nameof(FileModel));
                FileModel.Invalidate();
            }
        }

        // A duplicate starts with the default status and no code, so the copy must get its own
        // unique code. For example, a saved default of "  " is whitespace and gives "Active".
        if (this.CrudViewMode == CrudViewMode.Duplicate)
        {
            var model = this.userSettingsManager.GetObject<CustomerSettings>(nameof(CustomerSettings), new CustomerSettings());
            string? defaultStatu = model?.DefaultCustomerStatu;
            Model.CustomerStatu = string.IsNullOrWhiteSpace(defaultStatu) ? "Active" : defaultStatu;
            Model.CustomerCode = string.Empty; // yeni kayıt -> manuel girilecek
        }
    }
    /// <summary>
    /// New customers get the configured default status, or "Active" when none is set, before the
    /// base create logic runs.
    /// </summary>
    public override void OnCreateViewModel()
    {
        // Settings'den default müşteri durumu
        {
            var model = this.userSettingsManager.GetObject<CustomerSettings>(nameof(CustomerSettings), new CustomerSettings());
            string? defaultStatu = model?.DefaultCustomerStatu;
            Model.CustomerStatu = string.IsNullOrWhiteSpace(defaultStatu) ? "Active" : defaultStatu;
        }        

        base.OnCreateViewModel();
    }
    /// <summary>
    /// An image that was never saved is discarded at once without confirmation. A saved one is
    /// refetched and deleted only after the user confirms, and the fetched entity is passed to
    /// OnDataAction afterwards.
    /// </summary>
    public async Task OnRemoveImage()
    {
        // Yeni model dosyası - henüz kaydedilmemiş
        if (this.FileModel.Id <= 0)
        {
            await NewFileModel();
            OnPropertyChanged(nameof(FileModel));
            FileModel.Invalidate();
            return;
        }

        Msg.Confirm(L["DeleteConfirmationMessage"], async (s, e) =>
        {
            // Kaydedilmiş model dosyası silinecek
            if (e.DialogResult == true)
            {
                var fileResponse = await fileDataService.GetByIdAsync(this.FileModel.Id);
                if (fileResponse.TryEnsureSuccess(out var file) != true)
                {
                    return;
                }

                var deleteResponse = await fileDataService.DeleteAsync(FileModel.Id);
                // Deletion counts only when the call succeeds and also returns true; otherwise the
                // current image stays.
                if (deleteResponse.TryEnsureSuccess(out var result) == true && result == true)
                {
                    OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);
                    await NewFileModel();
                    OnPropertyChanged(nameof(FileModel));
                    FileModel.Invalidate();
                    await OnDataAction(DataActionType.Delete, file);
                }
            }
        }, true);

        await Task.CompletedTask;
    }
    public async Task OnLoadImage()
    {
        // Cancelling the dialog leaves FileModel untouched; a chosen file is read into it by
        // FileHelpers.
        OpenFileDialog fileDialog = new OpenFileDialog();
        fileDialog.RestoreDirectory = true;
        if (fileDialog.ShowDialog() == true)
        {
            FileHelpers.HandleFileOpen(FileModel, fileDialog.FileName);
            OnPropertyChanged(nameof(FileModel));
        }

        await Task.CompletedTask;
    }
    private async Task OnOpenImageEditor()
    {
        // The editor hands back the edited bytes. Size and content are updated together, and the
        // customer model is revalidated.
        await AppCommands.ShowImageEditor(FileModel.FileContent, FileModel.FileExtension, (content) =>
        {
            FileModel.FileSize = content.Length;
            FileModel.FileContent = content;
            Model.Invalidate();
        });
    }
    private async Task OnCustomerTransactionListCommand()
    {
        await AppCommands.ShowListView<ListOfCustomerTransactionViewModel>("ListOfCustomerTransaction", options =>
        {
            // The transaction list opens filtered to today and to this customer.
            options.DateRangeFilter.FilterType = DateRangeFilterType.Today;
            options.CustomerId = Model.Id;
        });
    }
    /// <summary>
    /// Choosing the current status does nothing. Otherwise the message key is built from the
    /// status, so "Active" uses "ChangeCustomerStatu_Active_Message", and the status is set only if
    /// the user confirms.
    /// </summary>
    private async Task OnChangeCustomerStatu(string customerStatu)
    {
        if (this.Model.CustomerStatu != customerStatu)
        {
            Msg.Confirm(this.L[$"ChangeCustomerStatu_{customerStatu}_Message"], async (s, e) =>
            {
                if (e.DialogResult == true)
                {
                    this.Model.CustomerStatu = customerStatu;
                }
            }, true);

            OnPropertyChanged(nameof(Model));
        }

        await Task.CompletedTask;
    }
}
