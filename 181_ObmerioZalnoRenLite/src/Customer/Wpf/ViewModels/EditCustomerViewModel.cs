/*
 * Drives the customer edit dialog on top of the generic edit flow, adding validation rules
 * switched on by application settings, province and district lookups, one customer image stored as
 * a file record, the latest activities, and commands that open related lists and dialogs.
 * InitializeAsync registers the optional rules, loads provinces and prepares a blank file model.
 * OnAfterSetModel then subscribes to the loaded model's changes and loads its districts, stored
 * image, recent activities and customer detail. While the user edits, Model_PropertyChanged keeps
 * the legal-type flags, entity type and district list in step. OnBeforeUpdate fills in the legal
 * type and repeats the setting checks, throwing a ValidationException on failure, and
 * OnSaveCompleted writes any pending image and refreshes the cache and detail.
 */
using FluentValidation;
using DevExpress.Mvvm;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerActivities;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerTransactions;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;
using Obmerio.Ocr.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Common;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

public partial class EditCustomerViewModel : EditViewModel<
    Guid,
    CreateCustomerInput,
    UpdateCustomerInput,
    CustomerDto,
    ICustomerAppService>
{
    /// <summary>
    /// Legal-type values compared ordinally against CustomerLegalType; the entity subtype
    /// "SoleProprietorship" and the fallback "Other" are written inline where they are used.
    /// </summary>
    private const string NaturalPersonCustomerLegalType = "NaturalPerson";
    private const string LegalEntityCustomerLegalType = "LegalEntity";

    /// <summary>
    /// The model instance currently hooked through PropertyChanged. ObserveModel compares it by
    /// reference so one instance is not hooked twice and a replaced instance can be unhooked.
    /// </summary>
    private UpdateCustomerInput? observedModel;
    private readonly ICustomerAppService customerDataService;
    private readonly ICustomerActivityAppService customerActivityDataService;
    /// <summary>
    /// Filled by LoadLastCustomerActivitiesAsync with at most five activities, newest first. It is
    /// an empty list, not null, when the customer is unsaved or the query fails.
    /// </summary>
    private List<CustomerActivityDto> lastCustomerActivities;
    public List<CustomerActivityDto> LastCustomerActivities
    {
        get { return lastCustomerActivities; }
        set { SetProperty(ref lastCustomerActivities, value); }
    }

    /// <summary>
    /// Province choices built by LoadProvincesAsync, with a null-valued "Select" entry at index 0.
    /// </summary>
    private List<CodeDisplayName<Guid?>> provinces;

    public List<CodeDisplayName<Guid?>> Provinces
    {
        get { return provinces; }
        set { SetProperty(ref provinces, value); }
    }

    /// <summary>
    /// Districts of the currently selected province. Both branches of LoadDistrictsAsync put a
    /// null-valued "Select" entry first, and the list is rebuilt whenever ProvinceId changes.
    /// </summary>
    private List<CodeDisplayName<Guid?>> districts;
    public List<CodeDisplayName<Guid?>> Districts
    {
        get { return districts; }
        set { SetProperty(ref districts, value); }
    }


    /// <summary>
    /// Drives CanEditCustomerActivityCommand: editing is offered only while a saved activity is
    /// selected.
    /// </summary>
    CustomerActivityDto? selectedActivity;

    public CustomerActivityDto? SelectedActivity
    {
        get { return selectedActivity; }
        set { SetProperty(ref selectedActivity, value); }
    }

    /// <summary>
    /// Read-only detail fetched by SetCustomerAsync, kept apart from the editable Model; it is null
    /// while the customer has no saved Id.
    /// </summary>
    private CustomerDto? customer;

    public CustomerDto? Customer
    {
        get { return customer; }
        set { SetProperty(ref customer, value); }
    }

    /// <summary>
    /// The customer service is passed to the base and also kept for detail lookups, while the
    /// activity service is resolved from the host container. Most commands given a Can predicate
    /// need a non-empty Model.Id, so related lists work only for saved customers; the edit-activity
    /// command checks the selected activity instead.
    /// </summary>
    public EditCustomerViewModel(ICustomerAppService appService) : base(appService)
    {
        this.customerActivityDataService = HostManager.GetRequiredService<ICustomerActivityAppService>();
        AddNewTitleResourceKey = "Customer_AddNewTitle";
        EditTitleResourceKey = "Customer_EditTitle";
        DuplicateTitleResourceKey = "Customer_DuplicateTitle";
        EditDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 760, Width = 900 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Large, Height = 760, Width = 900 };
        RemoveImage = new AsyncCommand(OnRemoveImage);
        LoadImage = new AsyncCommand(OnLoadImage);
        OpenImageEditor = new AsyncCommand(OnOpenImageEditor);
        CustomerTransactionListCommand = new AsyncCommand(OnCustomerTransactionListCommand, CanCustomerTransactionListCommand);
        ChangeCustomerStatuCommand = new AsyncCommand<string>(OnChangeCustomerStatu);
        ShowFileListCommand = new AsyncCommand<string>(OnShowFileListCommand, CanShowFileListCommand);
        ShowInstallmentPlanListCommand = new AsyncCommand(OnShowInstallmentPlanListCommand, CanShowInstallmentPlanListCommand);
        ShowInstallmentListCommand = new AsyncCommand(OnShowInstallmentListCommand, CanShowInstallmentListCommand);
        ShowCustomerActivityListCommand = new AsyncCommand(OnShowCustomerActivityListCommand, CanCustomerActivityCommands);
        AddCustomerActivityCommand = new AsyncCommand(OnAddCustomerActivityCommand, CanCustomerActivityCommands);
        EditCustomerActivityCommand = new AsyncCommand<CustomerActivityDto>(OnEditCustomerActivityCommand, CanEditCustomerActivityCommand);
        ReadIdentityCardOcrCommand = new AsyncCommand(OnReadIdentityCardOcr);
        ShowShortMessageHistoryCommand = new AsyncCommand(OnShowShortMessageHistoryCommand, CanShowShortMessageHistoryCommand);
        NewCustomerGroupCommand = new AsyncCommand(OnNewCustomerGroup);

        this.customerDataService = appService;
        // Starting from empty lists means bindings never see null before the lookups load.
        this.provinces = [];
        this.districts = [];
    }

    /// <summary>
    /// Opens the customer group create view with no preset values; OnCustomerGroupCreated runs once
    /// a group has been created.
    /// </summary>
    private Task OnNewCustomerGroup()
    {
        return AppCommands.ShowCreateView("AddCustomerGroup",
           null, OnCustomerGroupCreated);
    }

    /// <summary>
    /// Reloads the CustomerGroups cache before assigning the new Id, so the lookup can contain the
    /// group by the time the selection changes.
    /// </summary>
    private async Task OnCustomerGroupCreated(object customerGroup)
    {
        await DataCache.ReLoad("CustomerGroups");
        // Read through dynamic, so the created object must expose an Id property or a runtime
        // binder exception is thrown.
        Model.CustomerGroupId = ((dynamic)customerGroup).Id;
    }

    /// <summary>
    /// Ignores its argument and looks at SelectedActivity, while the handler checks the passed
    /// activity; between them, null and unsaved activities with an empty Id never open the editor.
    /// </summary>
    private bool CanEditCustomerActivityCommand(CustomerActivityDto? activity)
    {
        return this.SelectedActivity != null
               && SelectedActivity.Id != Guid.Empty;
    }

    private async Task OnEditCustomerActivityCommand(CustomerActivityDto? activity)
    {
        if (activity == null || activity.Id == Guid.Empty)
            return;

        // After the edit view closes, the refresh callback reloads the recent activities shown
        // here.
        await AppCommands.ShowEditView(
            "EditCustomerActivity",
            activity.Id,
            refresh: LoadLastCustomerActivitiesAsync);
    }

    /// <summary>
    /// Shared by the activity list and add-activity commands.
    /// </summary>
    private bool CanCustomerActivityCommands()
    {
        return this.Model?.Id is Guid id
               && id != Guid.Empty;
    }

    private bool CanCustomerTransactionListCommand()
    {
        return this.Model?.Id is Guid id
               && id != Guid.Empty;
    }

    private bool CanShowFileListCommand(string arg)
    {
        return this.Model?.Id is Guid id
               && id != Guid.Empty;
    }

    /// <summary>
    /// The local function is the options callback for the file list, filtering by this customer's
    /// Id and the "Customers" reference table, the same table NewFileModel gives the customer
    /// image.
    /// </summary>
    private async Task OnShowFileListCommand(string arg)
    {
        void options(dynamic options)
        {
            options.ReferenceId = this.Model.Id;
            options.ReferenceTable = "Customers";
        }
        await AppCommands.ShowListView("ListOfFile", options);
    }

    /// <summary>
    /// Expression-bodied property, so every access builds a new CustomerValidator, including each
    /// run of the async rules and each check in OnBeforeUpdate.
    /// </summary>
    Validators.CustomerValidator customerValidator => new Validators.CustomerValidator();
    /// <summary>
    /// Base initialization runs first so that Model and its ValidatorService exist. Rules are then
    /// appended to the FluentValidation validator according to five settings, each treated as false
    /// when the settings object or the value is missing. OnBeforeUpdate re-reads the same settings
    /// at save time and uses the non-cached checks.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // The cast gives null if the service is of another type; the rules below dereference it
        // only when their setting is on.
        var validator = Model.ValidatorService as ValidatorService<UpdateCustomerInput>;

        bool requireCode = ApplicationSettings?.GetPropertyValue<bool?>("Customer_RequireCode") ?? false;
        var validateCodeUnique = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateCodeUniqueness") ?? false;
        var validateNameUnique = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateNameUniqueness") ?? false;
        var requireNationalIdentifier = ApplicationSettings?.GetPropertyValue<bool?>("Customer_RequireNationalIdentifier") ?? false;
        var validateNationalIdentifierUnique = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateNationalIdentifierUniqueness") ?? false;

        if (requireCode)
        {
            validator!.Validator
                .RuleFor(x => x.CustomerCode)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerCode"]));
        }

        if (validateCodeUnique)
        {
            // RuleFor(x => x) validates the whole model, so the check receives both the code and
            // the model Id, as every uniqueness rule here does.
            validator!.Validator
                .RuleFor(x => x)
                .MustAsync(async (m, cancellation) => await customerValidator.IsCustomerCodeUniqueCached(m.CustomerCode, m.Id))
                .WithMessage(L["Customer_CustomerCode_UniqueValidation"]);
        }

        if (requireNationalIdentifier)
        {
            // Applies only when RequiresNationalIdentifier holds, that is for a natural person or
            // a legal entity of type SoleProprietorship; other legal entities may leave the field
            // empty.
            validator!.Validator
                .RuleFor(x => x.NationalIdentifier)
                .NotEmpty()
                .When(m => RequiresNationalIdentifier(m.CustomerLegalType, m.CustomerLegalEntityType))
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["NationalIdentifier"]));
        }

        if (validateNationalIdentifierUnique)
        {
            validator!.Validator
                .RuleFor(x => x)
                .MustAsync(async (m, cancellation) => await customerValidator.IsNationalIdentifierUniqueCached(m.NationalIdentifier, m.Id))
                .WithMessage(L["Customer_NationalIdentifier_UniqueValidation"]);
        }

        if (validateNameUnique)
        {
            validator!.Validator
                .RuleFor(x => x)
                .MustAsync(async (m, cancellation) => await customerValidator.IsCustomerNameUniqueCached(m.CustomerName, m.Id))
                .WithMessage(L["Customer_CustomerName_UniqueValidation"]);
        }

        // Provinces load once per initialization. Districts depend on the model's province and are
        // loaded in OnAfterSetModel.
        await LoadProvincesAsync();
        await NewFileModel();
    }


    /// <summary>
    /// Replaces the file model with a blank CreateFileInput tied to the CustomerImages file group
    /// and the Customers table, then clears the dirty flag and turns on dirty tracking so only
    /// later user changes mark it. customersFileGroupId is set here and reused by the image
    /// lookups; it stays null if the group is not found.
    /// </summary>
    async Task NewFileModel()
    {
        // Writes the backing field, not the property, so no change notification fires;
        // OnRemoveImage raises it itself afterwards.
        fileModel = new CreateFileInput();
        var fileGroup = await FileMetadataCache.GetGroupAsync("CustomerImages");
        customersFileGroupId = fileGroup?.Id;
        fileModel.FileGroupId = customersFileGroupId;
        fileModel.ReferenceTable = "Customers";
        await FileModel.InitializeAsync();
        FileModel.SetIsDirty(false);
        FileModel.SetIsDirtyActive(true);
        await Task.CompletedTask;
    }

    private async Task OnShowCustomerActivityListCommand()
    {
        // The list opens filtered to this customer, with its date filter preset to the current
        // month.
        void options(ListOfCustomerActivityViewModel options)
        {
            options.DateRangeFilter.FilterType = DateRangeFilterType.ThisMonth;
            options.CustomerId = Model.Id;
        }
        await AppCommands.ShowListView<ListOfCustomerActivityViewModel>("ListOfCustomerActivity", options);
    }

    /// <summary>
    /// After the create view closes, the refresh callback reloads the recent activities.
    /// </summary>
    private async Task OnAddCustomerActivityCommand()
    {
        await AppCommands.ShowCreateView("AddCustomerActivity",
            refresh: LoadLastCustomerActivitiesAsync,
           onSetModelParameters: (model, _) =>
           {
               // Initial values for the new activity are passed as an ExpandoObject used as a
               // string-keyed dictionary: this customer's Id and the current local time as
               // ActivityDate.
               var result = new ExpandoObject();
               ((IDictionary<string, object?>)result)["CustomerId"] = Model.Id;
               ((IDictionary<string, object?>)result)["ActivityDate"] = DateTime.Now;
               return Task.FromResult(result);
           }
           );
    }

    private CreateFileInput fileModel;
    public CreateFileInput FileModel
    {
        get { return fileModel; }
        set { SetProperty(ref fileModel, value); }
    }

    /// <summary>
    /// Resolved from the host container on every access.
    /// </summary>
    IFileAppService fileDataService => HostManager.GetRequiredService<IFileAppService>();

    /// <summary>
    /// An image that was never stored (empty Id) is simply discarded by building a new blank file
    /// model. A stored image is removed only if the user confirms, the record is read back
    /// successfully and is non-null, and the delete returns true; only then is the file model reset
    /// and a success notice shown.
    /// </summary>
    public async Task OnRemoveImage()
    {
        if (FileModel.Id == Guid.Empty)
        {
            await NewFileModel();
            OnPropertyChanged(nameof(FileModel));
            FileModel.Invalidate();
            return;
        }
        Msg.Confirm(L["DeleteConfirmationMessage"],
            async (s, e) =>
            {
                if (e.DialogResult == true)
                {
                    var result = await fileDataService.GetByIdAsync(FileModel.Id);
                    if (result.TryEnsureSuccess(out var data) && data != null)
                    {
                        var deleteResult = await fileDataService.DeleteAsync(FileModel.Id);
                        if (deleteResult.TryEnsureSuccess(out var success) && success)
                        {
                            OnNotify(L["DeleteSuccessMessage"], MessageTypes.Information);
                            await NewFileModel();
                            OnPropertyChanged(nameof(FileModel));
                            FileModel.Invalidate();
                        }
                    }
                }
            });
        await Task.CompletedTask;
    }

    /// <summary>
    /// The user may pick any file; FileHelpers.HandleFileOpen fills FileModel from the chosen path.
    /// Cancelling leaves the model as it was. Nothing is stored here: OnSaveCompleted writes the
    /// file after the customer is saved.
    /// </summary>
    public async Task OnLoadImage()
    {
        var openDialog = new OpenFileDialog()
        {
            RestoreDirectory = true
        };

        if (openDialog.ShowDialog() == true)
        {
            FileHelpers.HandleFileOpen(FileModel, openDialog.FileName);
            OnPropertyChanged(nameof(FileModel));
        }

        await Task.CompletedTask;
    }

    /// <summary>
    /// The comparisons are ordinal, so casing must match exactly; with a null Model all four flags
    /// below are false.
    /// </summary>
    public bool IsLegalEntityCustomer => string.Equals(Model?.CustomerLegalType, LegalEntityCustomerLegalType, StringComparison.Ordinal);

    public bool IsNaturalPersonCustomer => string.Equals(Model?.CustomerLegalType, NaturalPersonCustomerLegalType, StringComparison.Ordinal);

    public bool IsSoleProprietorshipCustomer => string.Equals(Model?.CustomerLegalType, LegalEntityCustomerLegalType, StringComparison.Ordinal)
        && string.Equals(Model?.CustomerLegalEntityType, "SoleProprietorship", StringComparison.Ordinal);

    /// <summary>
    /// Uses the same condition as RequiresNationalIdentifier, so the field is shown exactly in the
    /// cases where the optional required-rule can apply.
    /// </summary>
    public bool IsNationalIdentifierVisible => IsNaturalPersonCustomer || IsSoleProprietorshipCustomer;

    /// <summary>
    /// Set by NewFileModel and used as the group filter when looking up a customer's stored image;
    /// null if the CustomerImages group is missing.
    /// </summary>
    private Guid? customersFileGroupId;

    /// <summary>
    /// An image is written only when it has content and passes validation, using Model.Id as the
    /// reference. A file model with its own Id is updated in place. Otherwise an existing image for
    /// this customer and group is looked up and overwritten under that record's Id, and if none
    /// exists a new record is added. Service results go through TryEnsureSuccess and are not used
    /// further. The Customers cache and the detail are then refreshed before base completion runs.
    /// </summary>
    protected override async void OnSaveCompleted(IDto model, string parameter)
    {
        if (this.FileModel?.FileContent != null && this.FileModel.IsValid)
        {
            if (this.FileModel.Id != Guid.Empty)
            {
                var fileInput = this.FileModel.ToModel<CreateFileInput, UpdateFileInput>(new UpdateFileInput());
                fileInput.FileModificationTime = DateTime.UtcNow;
                var updateFileResult = await this.fileDataService.UpdateAsync(this.FileModel.Id, fileInput);
                updateFileResult.TryEnsureSuccess(out var _);
            }
            else
            {
                // Looking up by customer and group first means a blank file model does not add a
                // second image record when one is already stored for this customer.
                var findCustormerImage = await this.fileDataService.GetByReferenceIdAsync(this.Model.Id, this.customersFileGroupId);
                if (findCustormerImage.TryEnsureSuccess(out var currentModel) && currentModel != null)
                {
                    var fileInput = this.FileModel.ToModel<CreateFileInput, UpdateFileInput>(new UpdateFileInput());
                    fileInput.Id = currentModel.Id;
                    fileInput.ReferenceId = this.Model.Id;
                    fileInput.FileModificationTime = DateTime.UtcNow;

                    var updateFileResult = await this.fileDataService.UpdateAsync(currentModel.Id, fileInput);
                    updateFileResult.TryEnsureSuccess(out var _);
                }
                else
                {
                    this.FileModel.ReferenceId = this.Model.Id;
                    this.FileModel.FileModificationTime = DateTime.UtcNow;
                    var addFileResult = await this.fileDataService.AddAsync(this.FileModel);
                    addFileResult.TryEnsureSuccess(out var _);
                }

            }
        }

        // The cache is reloaded before the detail is fetched, and base completion runs last.
        await DataCache.ReLoad("Customers");
        await SetCustomerAsync();
        base.OnSaveCompleted(model, parameter);
    }
    /// <summary>
    /// Runs each time a model is loaded. Clearing observedModel first makes ObserveModel skip its
    /// unhook step and hook the current Model directly.
    /// </summary>
    public override async Task OnAfterSetModel(UpdateCustomerInput model)
    {
        await base.OnAfterSetModel(model);
        this.observedModel = null;
        this.ObserveModel();
        // Districts must load for the saved province so the stored DistrictId has a matching
        // entry.
        await this.LoadDistrictsAsync(this.Model?.ProvinceId);

        var customerId = this.Model?.Id;
        // Only a saved customer can have a stored image.
        if (customerId != null && customerId != Guid.Empty)
        {
            var customerFileResult = await this.fileDataService.GetByReferenceIdAsync(
                this.Model!.Id,
                this.customersFileGroupId);
            if (customerFileResult.TryGetData(out var customerFile) && customerFile != null)
            {
                // Copies the stored file into the existing FileModel instance instead of replacing
                // it, then notifies bindings.
                customerFile.ToModel(this.FileModel);
                this.OnPropertyChanged(nameof(this.FileModel));
                this.FileModel.Invalidate();
            }
        }

        // The legal type is filled in and the flags are notified before activities and detail
        // load.
        this.EnsureCustomerLegalType();
        await LoadLastCustomerActivitiesAsync();
        await SetCustomerAsync();
    }

    /// <summary>
    /// Applies the same legal-type normalization as EnsureCustomerLegalType, then repeats the
    /// setting checks with the non-cached validator methods. It throws
    /// FluentValidation.ValidationException with the localized message at the first failure, so the
    /// base update runs only when every enabled check passes.
    /// </summary>
    protected override async Task OnBeforeUpdate(UpdateCustomerInput model)
    {
        // Example: a blank type with TaxNumber "123" becomes LegalEntity; a blank type with no tax
        // number but a NationalIdentifier becomes NaturalPerson; with all three empty it still
        // becomes NaturalPerson because defaultToNaturalPerson is true.
        model.CustomerLegalType = ResolveCustomerLegalType(
            model.CustomerLegalType,
            model.TaxNumber,
            model.NationalIdentifier,
            defaultToNaturalPerson: true);
        // A legal entity keeps its entity type only if CustomerLegalEntityTypeManager accepts it,
        // otherwise it becomes "Other"; for any other legal type the entity type is cleared to
        // null.
        model.CustomerLegalEntityType = string.Equals(model.CustomerLegalType, LegalEntityCustomerLegalType, StringComparison.Ordinal)
            ? CustomerLegalEntityTypeManager.IsValid(model.CustomerLegalEntityType)
                ? model.CustomerLegalEntityType
                : "Other"
            : null;

        var requireCode = ApplicationSettings?.GetPropertyValue<bool?>("Customer_RequireCode") ?? false;
        var validateCodeUniqueness = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateCodeUniqueness") ?? false;
        var validateCustomerNameUniqueness = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateNameUniqueness") ?? false;
        var requireNationalIdentifier = ApplicationSettings?.GetPropertyValue<bool?>("Customer_RequireNationalIdentifier") ?? false;
        var validateNationalIdentifierUniqueness = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateNationalIdentifierUniqueness") ?? false;

        // A whitespace-only code counts as missing.
        if (requireCode && string.IsNullOrWhiteSpace(model.CustomerCode))
        {
            throw new FluentValidation.ValidationException(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerCode"]));
        }

        if (validateCodeUniqueness && !await customerValidator.IsCustomerCodeUnique(model.CustomerCode, model.Id))
        {
            throw new FluentValidation.ValidationException(L["Customer_CustomerCode_UniqueValidation"]);
        }

        // NationalIdentifier is a long?, so here only null counts as missing.
        if (requireNationalIdentifier && RequiresNationalIdentifier(model.CustomerLegalType, model.CustomerLegalEntityType))
        {
            if (!model.NationalIdentifier.HasValue)
            {
                throw new FluentValidation.ValidationException(string.Format(L["FieldCantBeNullOrEmpty"], L["NationalIdentifier"]));
            }
        }

        // This check runs whatever the legal type is, and a null identifier is passed to the
        // validator as it is.
        if (validateNationalIdentifierUniqueness && !await customerValidator.IsNationalIdentifierUnique(model.NationalIdentifier, model.Id))
        {
            throw new FluentValidation.ValidationException(L["Customer_NationalIdentifier_UniqueValidation"]);
        }

        if (validateCustomerNameUniqueness && !await customerValidator.IsCustomerNameUnique(model.CustomerName, model.Id))
        {
            throw new FluentValidation.ValidationException(L["Customer_CustomerName_UniqueValidation"]);
        }

        await base.OnBeforeUpdate(model);
    }

    /// <summary>
    /// Clears Customer for a model without a saved Id. Otherwise it fetches the detail and assigns
    /// whatever out value TryGetData produced, whether or not the call succeeded.
    /// </summary>
    private async Task SetCustomerAsync()
    {
        var customerId = Model?.Id;
        if (customerId is not Guid id || id == Guid.Empty)
        {
            Customer = null;
            return;
        }

        var result = await customerDataService.GetDetailByIdAsync(id);
        result.TryGetData(out var customer);
        Customer = customer;
        OnPropertyChanged(nameof(Customer));
    }

    /// <summary>
    /// Fills a blank legal type from the tax number or national identifier, falling back to natural
    /// person, normalizes the entity type and notifies the four derived flags. It runs after each
    /// load and when identifying fields change while the type is blank.
    /// </summary>
    private void EnsureCustomerLegalType()
    {
        if (Model == null)
        {
            return;
        }

        Model.CustomerLegalType = ResolveCustomerLegalType(
            Model.CustomerLegalType,
            Model.TaxNumber,
            Model.NationalIdentifier,
            defaultToNaturalPerson: true);
        NormalizeCustomerLegalEntityType();
        OnPropertyChanged(nameof(IsLegalEntityCustomer));
        OnPropertyChanged(nameof(IsNaturalPersonCustomer));
        OnPropertyChanged(nameof(IsSoleProprietorshipCustomer));
        OnPropertyChanged(nameof(IsNationalIdentifierVisible));
    }

    /// <summary>
    /// Applies the same entity-type rule as OnBeforeUpdate to Model in place: cleared for anything
    /// but LegalEntity, and replaced by "Other" when not accepted by
    /// CustomerLegalEntityTypeManager.
    /// </summary>
    private void NormalizeCustomerLegalEntityType()
    {
        if (Model == null)
        {
            return;
        }

        if (!string.Equals(Model.CustomerLegalType, LegalEntityCustomerLegalType, StringComparison.Ordinal))
        {
            Model.CustomerLegalEntityType = null;
            return;
        }

        if (!CustomerLegalEntityTypeManager.IsValid(Model.CustomerLegalEntityType))
        {
            Model.CustomerLegalEntityType = "Other";
        }
    }

    /// <summary>
    /// Moves the PropertyChanged subscription to the current Model. It does nothing when already
    /// hooked to that same instance; otherwise it unhooks the previous instance so that its events
    /// stop reaching this view model.
    /// </summary>
    private void ObserveModel()
    {
        if (ReferenceEquals(observedModel, Model))
        {
            return;
        }

        if (observedModel != null)
        {
            observedModel.PropertyChanged -= Model_PropertyChanged;
        }

        observedModel = Model;

        if (observedModel != null)
        {
            observedModel.PropertyChanged += Model_PropertyChanged;
        }
    }

    private void Model_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // Changing the legal type can change whether NationalIdentifier is required, so the
            // model is revalidated and all four flags are notified.
            case nameof(UpdateCustomerInput.CustomerLegalType):
                NormalizeCustomerLegalEntityType();
                Model.Invalidate();
                OnPropertyChanged(nameof(IsLegalEntityCustomer));
                OnPropertyChanged(nameof(IsNaturalPersonCustomer));
                OnPropertyChanged(nameof(IsSoleProprietorshipCustomer));
                OnPropertyChanged(nameof(IsNationalIdentifierVisible));
                break;
            // The entity type affects only the sole-proprietorship case, so only those two flags
            // are notified.
            case nameof(UpdateCustomerInput.CustomerLegalEntityType):
                Model.Invalidate();
                OnPropertyChanged(nameof(IsSoleProprietorshipCustomer));
                OnPropertyChanged(nameof(IsNationalIdentifierVisible));
                break;
            // Auto-filling happens only while the legal type is blank; once a type is set, edits
            // to these fields leave it alone.
            case nameof(UpdateCustomerInput.NationalIdentifier):
            case nameof(UpdateCustomerInput.TaxNumber):
            case nameof(UpdateCustomerInput.CompanyName):
                if (string.IsNullOrWhiteSpace(Model?.CustomerLegalType))
                {
                    EnsureCustomerLegalType();
                    Model.Invalidate();
                }
                break;
            // The old district cannot belong to the new province, so it is cleared first. Event
            // handlers are synchronous, so the district load is started without being awaited, and
            // Districts is replaced when it completes.
            case nameof(UpdateCustomerInput.ProvinceId):
                Model!.DistrictId = null;
                LoadDistrictsAsync(Model.ProvinceId);
                break;
        }
    }

    private async Task LoadProvincesAsync()
    {
        var provinceAppService = HostManager.GetRequiredService<IProvinceAppService>();
        var result = await provinceAppService.GetUsableProvincesAsync();
        // A null Data result leaves only the "Select" entry; names are trimmed before display.
        Provinces = (result.Data ?? []).Select(s => new CodeDisplayName<Guid?>(s.Id, s.Name?.Trim())).ToList();
        Provinces.Insert(0, new CodeDisplayName<Guid?>(null, L["Select"]));
    }

    /// <summary>
    /// A null or empty province Id gives only the "Select" entry without calling the service.
    /// </summary>
    private async Task LoadDistrictsAsync(Guid? provinceId)
    {
        if (provinceId == null || provinceId == Guid.Empty)
        {
            Districts = [new CodeDisplayName<Guid?>(null, L["Select"])];
            return;
        }

        var districtAppService = HostManager.GetRequiredService<IDistrictAppService>();
        var result = await districtAppService.GetUsableDistrictsByProvinceIdAsync(provinceId.Value);
        Districts = (result.Data ?? []).Select(s => new CodeDisplayName<Guid?>(s.Id, s.Name?.Trim())).ToList();
        Districts.Insert(0, new CodeDisplayName<Guid?>(null, L["Select"]));
    }

    /// <summary>
    /// An explicit type wins, then a non-blank tax number gives LegalEntity, then a national
    /// identifier gives NaturalPerson. When both numbers are present the result is LegalEntity,
    /// because the tax number is checked first.
    /// </summary>
    private static string? ResolveCustomerLegalType(string? customerLegalType, string? taxNumber, long? nationalIdentifier, bool defaultToNaturalPerson = false)
    {
        if (!string.IsNullOrWhiteSpace(customerLegalType))
        {
            return customerLegalType;
        }

        if (!string.IsNullOrWhiteSpace(taxNumber))
        {
            return LegalEntityCustomerLegalType;
        }

        if (nationalIdentifier.HasValue)
        {
            return NaturalPersonCustomerLegalType;
        }

        return defaultToNaturalPerson ? NaturalPersonCustomerLegalType : null;
    }

    /// <summary>
    /// Examples: ("LegalEntity", "SoleProprietorship") gives true, ("LegalEntity", "Other") gives
    /// false, ("NaturalPerson", null) gives true, and a null type gives false.
    /// </summary>
    private static bool RequiresNationalIdentifier(string? customerLegalType, string? customerLegalEntityType)
    {
        return string.Equals(customerLegalType, NaturalPersonCustomerLegalType, StringComparison.Ordinal)
            || (string.Equals(customerLegalType, LegalEntityCustomerLegalType, StringComparison.Ordinal)
                && string.Equals(customerLegalEntityType, "SoleProprietorship", StringComparison.Ordinal));
    }

    /// <summary>
    /// Requests page 1 with page size 5, sorted by ActivityDate descending and filtered by
    /// CustomerId, which gives the five most recent activities. It also serves as the refresh
    /// callback after an activity is added or edited. An unsaved customer, a failed call or a null
    /// page all give an empty list.
    /// </summary>
    private async Task LoadLastCustomerActivitiesAsync()
    {
        if (this.Model?.Id is not Guid customerId || customerId == Guid.Empty)
        {
            this.LastCustomerActivities = [];
            return;
        }

        var result = await this.customerActivityDataService.GetDetailListAsync(new Telerik.DataSource.DataSourceRequest
        {
            Page = 1,
            PageSize = 5,
            Sorts = new List<Telerik.DataSource.SortDescriptor>
            {
                new()
                {
                    Member = "ActivityDate",
                    SortDirection = Telerik.DataSource.ListSortDirection.Descending
                }
            },
            Filters = new List<Telerik.DataSource.IFilterDescriptor>
            {
                new Telerik.DataSource.FilterDescriptor("CustomerId", Telerik.DataSource.FilterOperator.IsEqualTo, this.Model.Id)
            }
        });

        if (!result.TryEnsureSuccess(out var page) || page == null)
        {
            this.LastCustomerActivities = [];
            return;
        }

        // Items are cast, not filtered, so Data must contain only CustomerActivityDto instances.
        this.LastCustomerActivities = page.Data?.Cast<CustomerActivityDto>().ToList() ?? [];
    }

    /// <summary>
    /// Opens the editor on the current image bytes and extension. The callback replaces the
    /// content, sets FileSize to the new length and revalidates the customer model.
    /// </summary>
    private async Task OnOpenImageEditor()
    {
        await AppCommands.ShowImageEditor(
            FileModel.FileContent,
            FileModel.FileExtension, 
            content =>
            {
                FileModel.FileSize = content.Length;
                FileModel.FileContent = content;
                Model.Invalidate();
            });
    }


    public IAsyncCommand RemoveImage { get; }
    public IAsyncCommand LoadImage { get; }
    public IAsyncCommand OpenImageEditor { get; }

    public IAsyncCommand CustomerTransactionListCommand { get; }

    /// <summary>
    /// Takes the target status as its command parameter.
    /// </summary>
    public IAsyncCommand ChangeCustomerStatuCommand { get; }

    public IAsyncCommand ShowFileListCommand { get; }

    public IAsyncCommand ShowInstallmentListCommand { get; }

    public IAsyncCommand ShowInstallmentPlanListCommand { get; }

    public IAsyncCommand ShowCustomerActivityListCommand { get; }

    public IAsyncCommand AddCustomerActivityCommand { get; }

    public IAsyncCommand EditCustomerActivityCommand { get; }

    public IAsyncCommand ReadIdentityCardOcrCommand { get; }

    public IAsyncCommand ShowShortMessageHistoryCommand { get; }

    public IAsyncCommand NewCustomerGroupCommand { get; }

    /// <summary>
    /// The transaction list opens filtered to this customer and preset to the current month.
    /// </summary>
    private async Task OnCustomerTransactionListCommand()
    {
        void options(ListOfCustomerTransactionViewModel options)
        {
            options.DateRangeFilter.FilterType = DateRangeFilterType.ThisMonth;
            options.CustomerId = Model.Id;
        }
        await AppCommands.ShowListView<ListOfCustomerTransactionViewModel>("ListOfCustomerTransaction", options);
    }

    /// <summary>
    /// Does nothing when the model already has the requested status. Otherwise the message key is
    /// built from the status, so "Active" gives "ChangeCustomerStatu_Active_Message", and
    /// Model.CustomerStatu changes only when the user confirms.
    /// </summary>
    private async Task OnChangeCustomerStatu(string customerStatu)
    {
        if (Model.CustomerStatu != customerStatu)
        {
            Msg.Confirm(L["ChangeCustomerStatu_" + customerStatu + "_Message"],
                async (s, e) =>
                {
                    if (e.DialogResult == true)
                    {
                        Model.CustomerStatu = customerStatu;
                    }
                });
            OnPropertyChanged(nameof(Model));
        }
        await Task.CompletedTask;
    }

    private bool CanShowInstallmentPlanListCommand()
    {
        return this.Model?.Id is Guid id
               && id != Guid.Empty;
    }

    private bool CanShowInstallmentListCommand()
    {
        return this.Model?.Id is Guid id
               && id != Guid.Empty;
    }

    /// <summary>
    /// The list view model is set through dynamic, so it must expose a settable CustomerId.
    /// </summary>
    private async Task OnShowInstallmentPlanListCommand()
    {
        void options(dynamic vm)
        {
            vm!.CustomerId = this.Model.Id;
        }
        await AppCommands.ShowListView("ListOfInstallmentPlan", options);

    }
    private async Task OnShowInstallmentListCommand()
    {
        void options(dynamic vm)
        {
            vm!.CustomerId = this.Model.Id;
        }
        await AppCommands.ShowListView("ListOfInstallment", options);
    }

    private bool CanShowShortMessageHistoryCommand()
    {
        return this.Model?.Id is Guid id
               && id != Guid.Empty;
    }

    /// <summary>
    /// Blank phone fields are dropped and exact duplicates removed. Distinct uses default string
    /// equality, so numbers that differ only in spacing or formatting stay as separate entries.
    /// </summary>
    private async Task OnShowShortMessageHistoryCommand()
    {
        var numbers = new[]
        {
            this.Model.MobilePhone,
            this.Model.PhoneNumber,
            this.Model.PhoneNumber2
        }
        .Where(x => !string.IsNullOrWhiteSpace(x))
        .Distinct()
        .ToList();

        // The dialog's view model receives the customer Id, name and numbers through dynamic, so
        // it must expose these settable properties.
        await AppCommands.ShowSimpleView(
            "BulkShortMessageHistory",
            isDialog: true,
            setOptions: simpleViewModel =>
            {
                dynamic vm = simpleViewModel;
                vm.CustomerId = this.Model.Id;
                vm.CustomerName = this.Model.CustomerName;
                vm.PhoneNumbers = new ObservableCollection<string>(numbers);
                return Task.CompletedTask;
            });
    }

    /// <summary>
    /// setOptions captures the OCR view model's Model in ocrModel and presets the document type.
    /// Once ShowSimpleView completes, whatever result that model holds is applied; if the view
    /// model is of another type, nothing is applied.
    /// </summary>
    private async Task OnReadIdentityCardOcr()
    {
        OcrDocumentReaderModel? ocrModel = null;

        await AppCommands.ShowSimpleView(
            "OcrDocumentReader",
            isDialog: true,
            setOptions: async simpleViewModel =>
            {
                if (simpleViewModel is OcrDocumentReaderViewModel ocrViewModel)
                {
                    ocrViewModel.Model.DocumentType = "TurkishIdentityCard";
                    ocrModel = ocrViewModel.Model;
                }

                await Task.CompletedTask;
            });

        if (ocrModel != null)
        {
            ApplyIdentityCardOcrResult(ocrModel);
        }
    }

    /// <summary>
    /// Works only when ResultObject is a string-keyed dictionary. First and last names are joined
    /// with one space, skipping blanks: "Ada" with a null last name gives "Ada", and an all-blank
    /// result leaves CustomerName unchanged. An identity number that parses as a long sets
    /// NationalIdentifier and forces the NaturalPerson legal type; an unparsable one changes
    /// neither.
    /// </summary>
    private void ApplyIdentityCardOcrResult(OcrDocumentReaderModel ocrModel)
    {
        if (Model == null || ocrModel.ResultObject is not IDictionary<string, object?> result)
        {
            return;
        }

        var firstName = GetOcrString(result, "firstName");
        var lastName = GetOcrString(result, "lastName");
        var fullName = string.Join(" ", new[] { firstName, lastName }.Where(x => !string.IsNullOrWhiteSpace(x)));
        if (!string.IsNullOrWhiteSpace(fullName))
        {
            Model.CustomerName = fullName;
        }

        if (long.TryParse(GetOcrString(result, "identityNumber"), out var identityNumber))
        {
            Model.NationalIdentifier = identityNumber;
            Model.CustomerLegalType = NaturalPersonCustomerLegalType;
        }
    }

    /// <summary>
    /// A missing key or a null value gives null; any other value is converted with ToString and
    /// trimmed.
    /// </summary>
    private static string? GetOcrString(IDictionary<string, object?> result, string key)
    {
        if (!result.TryGetValue(key, out var value))
        {
            return null;
        }

        return value?.ToString()?.Trim();
    }
}
