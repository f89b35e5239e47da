/*
 * View model for the customer dialog, built on the generic AddViewModel base with title keys for
 * add, edit and duplicate. InitializeAsync adds validation rules chosen by application settings,
 * loads provinces and prepares an empty image FileModel. Setting a model subscribes to its
 * PropertyChanged, loads the districts for its province and keeps the legal type and legal-entity
 * subtype consistent. OnBeforeSave repeats the setting-driven checks and throws
 * ValidationException on the first failure. OnSaveCompleted then stores the image through the file
 * service and reloads the customer cache.
 */
using FluentValidation;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.IO;
using System.Linq;
using DevExpress.Mvvm;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;
using Obmerio.ZalnoRen.Lite.Customer.Wpf.Validators;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System;
using System.Text.Json;
using System.Threading.Tasks;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Ocr.Wpf.ViewModels;


namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

public class AddCustomerViewModel : AddViewModel<Guid, CreateCustomerInput, UpdateCustomerInput, CustomerDto, ICustomerAppService>
{
    /// <summary>
    /// Legal type values are compared ordinally, so case must match exactly; "NaturalPerson" and
    /// "naturalperson" are different values.
    /// </summary>
    private const string NaturalPersonCustomerLegalType = "NaturalPerson";
    private const string LegalEntityCustomerLegalType = "LegalEntity";
    /// <summary>
    /// The Model instance that Model_PropertyChanged is currently attached to; ObserveModel keeps
    /// it so it can detach from the previous instance.
    /// </summary>
    private CreateCustomerInput observedModel;
    private List<CodeDisplayName<Guid?>> provinces;
    private List<CodeDisplayName<Guid?>> districts;
    /// <summary>
    /// Id of the "CustomerImages" file group, or null if the lookup finds none; used for new file
    /// models and to find an existing image in OnSaveCompleted.
    /// </summary>
    private Guid? customersFileGroupId;
    private CreateFileInput fileModel;

    /// <summary>
    /// Resolved from HostManager on every access rather than held.
    /// </summary>
    private IFileAppService fileDataService => HostManager.GetRequiredService<IFileAppService>();

    public IAsyncCommand RemoveImage { get; }
    public IAsyncCommand LoadImage { get; }
    public IAsyncCommand OpenImageEditor { get; }
    public IAsyncCommand ReadIdentityCardOcrCommand { get; }
    public IAsyncCommand NewCustomerGroupCommand { get; }
    /// <summary>
    /// After loading, both lists start with a null-id "Select" entry.
    /// </summary>
    public List<CodeDisplayName<Guid?>> Provinces
    {
        get => provinces;
        set => SetProperty(ref provinces, value);
    }

    public List<CodeDisplayName<Guid?>> Districts
    {
        get => districts;
        set => SetProperty(ref districts, value);
    }

    /// <summary>
    /// Edit and create dialogs get the same size, 900 by 760.
    /// </summary>
    public AddCustomerViewModel(ICustomerAppService appService) : base(appService)
    {
        provinces = [];
        districts = [];
        AddNewTitleResourceKey = "Customer_AddNewTitle";
        EditTitleResourceKey = "Customer_EditTitle";
        DuplicateTitleResourceKey = "Customer_DuplicateTitle";
        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Height = 760,
            Width = 900
        };
        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Height = 760,
            Width = 900
        };
        RemoveImage = new AsyncCommand(OnRemoveImage);
        LoadImage = new AsyncCommand(OnLoadImage);
        OpenImageEditor = new AsyncCommand(OnOpenImageEditor);
        ReadIdentityCardOcrCommand = new AsyncCommand(OnReadIdentityCardOcr);
        NewCustomerGroupCommand = new AsyncCommand(OnNewCustomerGroup);
    }

    Task OnNewCustomerGroup()
    {
        return AppCommands.ShowCreateView("AddCustomerGroup", null, OnCustomerGroupCreated);
    }

    /// <summary>
    /// The CustomerGroups cache is reloaded before the new group's Id is assigned; customerGroup is
    /// dynamic, so a missing Id member only fails at run time.
    /// </summary>
    private async Task OnCustomerGroupCreated(dynamic customerGroup)
    {
        await DataCache.ReLoad("CustomerGroups");

        Model.CustomerGroupId = customerGroup.Id;
    }

    /// <summary>
    /// A new CustomerValidator is created on every access.
    /// </summary>
    CustomerValidator customerValidator => new();

    /// <summary>
    /// Rules are appended to the model's validator only when their setting is true; a missing
    /// setting or null value counts as false. The rules here use the cached uniqueness checks,
    /// while OnBeforeSave uses the uncached ones.
    /// </summary>
    public override async Task InitializeAsync()
    {

        await base.InitializeAsync();

        var validator = (((ValidatableDtoBase)Model).ValidatorService as ValidatorService<CreateCustomerInput>);
        var requireCode = ApplicationSettings?.GetPropertyValue<bool?>("Customer_RequireCode") ?? false;
        var validateCodeUniqueness = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateCodeUniqueness") ?? false;
        var validateNameUniqueness = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateNameUniqueness") ?? false;
        var requireNationalIdentifier = ApplicationSettings?.GetPropertyValue<bool?>("Customer_RequireNationalIdentifier") ?? false;
        var validateNationalIdentifierUniqueness = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateNationalIdentifierUniqueness") ?? false;

        if (requireCode)
        {
            validator
                .Validator
                .RuleFor(x => x.CustomerCode)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerCode"]));
        }

        if (validateCodeUniqueness)
        {
            // Rules on x => x apply to the whole model. Each rule passes CustomerCode or
            // NationalIdentifier, plus Id, to the validator.
            validator
                .Validator
                .RuleFor(x => x)
                .MustAsync(async (m, cancellation) => await customerValidator.IsCustomerCodeUniqueCached(m.CustomerCode, m.Id))
                .WithMessage(L["Customer_CustomerCode_UniqueValidation"]);
        }

        if (requireNationalIdentifier)
        {
            // Requirement applies only to natural persons and sole proprietorships, as decided by
            // RequiresNationalIdentifier.
            validator
                .Validator
                .RuleFor(x => x.NationalIdentifier)
                .NotEmpty()
                .When(m => RequiresNationalIdentifier(m.CustomerLegalType, m.CustomerLegalEntityType))
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["NationalIdentifier"]));
        }

        if (validateNationalIdentifierUniqueness)
        {
            validator
                .Validator
                .RuleFor(x => x)
                .MustAsync(async (m, cancellation) => await customerValidator.IsNationalIdentifierUniqueCached(m.NationalIdentifier, m.Id))
                .WithMessage(L["Customer_NationalIdentifier_UniqueValidation"]);
        }

        if (validateNameUniqueness)
        {
            validator.Validator
                .RuleFor(x => x)
                .MustAsync(async (m, cancellation) => await customerValidator.IsCustomerNameUniqueCached(m.CustomerName, m.Id))
                .WithMessage(L["Customer_CustomerName_UniqueValidation"]);
        }

        // The provinces are loaded first, then a fresh image model is created.
        await LoadProvincesAsync();
        await NewFileModel();
    }

    /// <summary>
    /// Writes the field directly, so no change notification is raised; callers raise
    /// OnPropertyChanged(nameof(FileModel)) themselves. The dirty flag is cleared after
    /// InitializeAsync and only then is tracking switched on.
    /// </summary>
    private async Task NewFileModel()
    {
        fileModel = new();
        var customersGroup = await FileMetadataCache.GetGroupAsync("CustomerImages");
        customersFileGroupId = customersGroup?.Id;
        fileModel.FileGroupId = customersFileGroupId;
        fileModel.ReferenceTable = "Customers";
        await fileModel.InitializeAsync();
        fileModel.SetIsDirty(false);
        fileModel.SetIsDirtyActive(true);
        await Task.CompletedTask;
    }

    /// <summary>
    /// An Id of Guid.Empty means the image was never stored, so it is only reset locally. Otherwise
    /// the user must confirm. The file is deleted only if it still loads and the delete reports
    /// true. On any failure the current FileModel stays.
    /// </summary>
    public async Task OnRemoveImage()
    {
        if (FileModel.Id == Guid.Empty)
        {
            await NewFileModel();
            OnPropertyChanged(nameof(FileModel));
            FileModel.Invalidate();
        }
        else
        {
            Msg.Confirm(L["DeleteConfirmationMessage"],
                  async (s, e) =>
                  {
                      if (e.DialogResult == true)
                      {
                          var loadFileResult = await fileDataService.GetByIdAsync(FileModel.Id);

                          if (loadFileResult.TryEnsureSuccess(out var f))
                          {
                              var result = await fileDataService.DeleteAsync(FileModel.Id, true);
                              if (result.TryEnsureSuccess(out var isSuccess))
                              {
                                  if (isSuccess)
                                  {
                                      OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);
                                      await NewFileModel();
                                      OnPropertyChanged(nameof(FileModel));
                                      FileModel.Invalidate();
                                  }
                              }
                          }
                      }
                  });
        }

        await Task.CompletedTask;
    }

    public CreateFileInput FileModel
    {
        get => fileModel;
        set => SetProperty(ref fileModel, value);
    }

    /// <summary>
    /// These flags are computed from Model and have no backing fields. Bindings see changes only
    /// when EnsureCustomerLegalType or Model_PropertyChanged raise them. Example: LegalEntity with
    /// SoleProprietorship makes IsLegalEntityCustomer, IsSoleProprietorshipCustomer and
    /// IsNationalIdentifierVisible true.
    /// </summary>
    public bool IsLegalEntityCustomer => string.Equals(Model?.CustomerLegalType, LegalEntityCustomerLegalType, StringComparison.Ordinal);

    public bool IsNaturalPersonCustomer => string.Equals(Model?.CustomerLegalType, NaturalPersonCustomerLegalType, StringComparison.Ordinal);

    public bool IsSoleProprietorshipCustomer => string.Equals(Model?.CustomerLegalType, LegalEntityCustomerLegalType, StringComparison.Ordinal)
                                            && string.Equals(Model?.CustomerLegalEntityType, "SoleProprietorship", StringComparison.Ordinal);

    public bool IsNationalIdentifierVisible => IsNaturalPersonCustomer || IsSoleProprietorshipCustomer;

    /// <summary>
    /// The image is saved only when it has content and is valid. An existing file Id is updated
    /// directly. Otherwise a file is looked up by the customer Id and image group, then updated if
    /// found or added with ReferenceId set. If that lookup fails, the method returns early and
    /// skips the cache reload and base.OnSaveCompleted.
    /// </summary>
    protected async override void OnSaveCompleted(IDto model, string parameter)
    {
        if (model is CreateCustomerInput m && FileModel?.FileContent != null && FileModel.IsValid)
        {
            if (FileModel.Id != Guid.Empty)
            {
                var dto = FileModel.ToModel(new UpdateFileInput());
                // Modification times are recorded in UTC.
                dto.FileModificationTime = DateTime.UtcNow;
                var fileUpdateResult = await fileDataService.UpdateAsync(FileModel.Id, dto);
                fileUpdateResult.TryEnsureSuccess(out var _);
            }
            else
            {
                var f = await fileDataService.GetByReferenceIdAsync(m.Id, customersFileGroupId);
                if (f.TryEnsureSuccess(out var dd))
                {
                    if (dd != null)
                    {
                        UpdateFileInput updateDto = FileModel.ToModel(new UpdateFileInput());
                        // The found file's Id and the customer Id overwrite the values copied from
                        // FileModel.
                        updateDto.Id = dd.Id;
                        updateDto.ReferenceId = m.Id;
                        updateDto.FileModificationTime = DateTime.UtcNow;
                        var fileUpdateResult = await fileDataService.UpdateAsync(dd.Id, updateDto);
                        fileUpdateResult.TryEnsureSuccess(out var _);
                    }
                    else
                    {
                        FileModel.ReferenceId = m.Id;
                        FileModel.FileModificationTime = DateTime.UtcNow;
                        var fileAddResult = await fileDataService.AddAsync(FileModel);
                        fileAddResult.TryEnsureSuccess(out var _);
                    }
                }
                else
                {
                    return;
                }
            }
        }

        await DataCache.ReLoad("Customers");

        base.OnSaveCompleted(model, parameter);
    }

    /// <summary>
    /// HandleFileOpen fills FileModel from the chosen path; cancelling the dialog leaves it
    /// unchanged.
    /// </summary>
    public async Task OnLoadImage()
    {
        OpenFileDialog open = new()
        {
            RestoreDirectory = true,
        };

        if (open.ShowDialog() == true)
        {
            FileHelpers.HandleFileOpen(FileModel, open.FileName);
            OnPropertyChanged(nameof(FileModel));
        }

        await Task.CompletedTask;
    }

    /// <summary>
    /// The callback sets the document type and captures the reader's model. The result is applied
    /// once the ShowSimpleView task completes, and only if the callback received an
    /// OcrDocumentReaderViewModel.
    /// </summary>
    private async Task OnReadIdentityCardOcr()
    {
        OcrDocumentReaderModel? ocrModel = null;
        await AppCommands.ShowSimpleView(
            "OcrDocumentReader",
            true,
            async simpleViewModel =>
            {
                if (simpleViewModel is OcrDocumentReaderViewModel documentReader)
                {
                    documentReader.Model.DocumentType = "TurkishIdentityCard";
                    ocrModel = documentReader.Model;
                }

                await Task.CompletedTask;
            });

        if (ocrModel is not null)
        {
            ApplyIdentityCardOcrResult(ocrModel);
        }
    }

    /// <summary>
    /// Needs a dictionary ResultObject; otherwise nothing changes. Blank name parts are dropped
    /// before joining, so "A" and null give "A", and "A" and "B" give "A B". An identity number
    /// that is not a long leaves NationalIdentifier and the legal type unchanged; " 123 " becomes
    /// 123 because GetOcrString trims.
    /// </summary>
    private void ApplyIdentityCardOcrResult(OcrDocumentReaderModel ocrModel)
    {
        if (Model is null || ocrModel.ResultObject is not IDictionary<string, object?> result)
        {
            return;
        }

        var firstName = GetOcrString(result, "firstName");
        var lastName = GetOcrString(result, "lastName");
        var customerName = string.Join(
            " ",
            new[] { firstName, lastName }.Where(x => !string.IsNullOrWhiteSpace(x)));

        if (!string.IsNullOrWhiteSpace(customerName))
        {
            Model.CustomerName = customerName;
        }

        var identityNumber = GetOcrString(result, "identityNumber");
        if (long.TryParse(identityNumber, out var nationalIdentifier))
        {
            Model.NationalIdentifier = nationalIdentifier;
            Model.CustomerLegalType = NaturalPersonCustomerLegalType;
        }
    }

    /// <summary>
    /// A missing key or null value gives null. Any other value is converted with ToString and
    /// trimmed, which can leave an empty string.
    /// </summary>
    private static string? GetOcrString(IDictionary<string, object?> result, string key)
    {
        if (!result.TryGetValue(key, out var value) || value is null)
        {
            return null;
        }

        return value.ToString()?.Trim();
    }

    /// <summary>
    /// The edited content replaces the file content, and FileSize takes its Length. The customer
    /// Model is invalidated afterwards.
    /// </summary>
    private async Task OnOpenImageEditor()
    {
        await AppCommands.ShowImageEditor(FileModel.FileContent, FileModel.FileExtension, content =>
        {
            FileModel.FileSize = content.Length;
            FileModel.FileContent = content;
            Model.Invalidate();
            return;
        });
    }

    /// <summary>
    /// Attaches to the new Model and loads its districts. In Add mode it applies the default status
    /// from user settings, falling back to "Active", and clears CustomerCode. Legal type inference
    /// runs last, so it sees those values.
    /// </summary>
    public override async Task OnAfterSetModel(CreateCustomerInput model)
    {
        await base.OnAfterSetModel(model);
        ObserveModel();

        await LoadDistrictsAsync(Model?.ProvinceId);

        if (CrudViewMode == CrudViewMode.Add)
        {
            var settings = userSettingsManager.GetObject<CustomerSettingsModel>("CustomerSettings", new CustomerSettingsModel());
            var defaultCustomerStatu = settings?.DefaultCustomerStatu;
            Model.CustomerStatu = string.IsNullOrWhiteSpace(defaultCustomerStatu) ? "Active" : defaultCustomerStatu;
            Model.CustomerCode = string.Empty;
        }

        EnsureCustomerLegalType();
    }

    /// <summary>
    /// Fills a blank legal type first, so the checks below see the final value. Example: blank type
    /// with TaxNumber "123" becomes LegalEntity, and a subtype that IsValid rejects becomes
    /// "Other". The checks then run in order: code required, code unique, identifier required,
    /// identifier unique, name unique.
    /// </summary>
    protected async override Task OnBeforeSave(CreateCustomerInput model)
    {
        model.CustomerLegalType = ResolveCustomerLegalType(
            model.CustomerLegalType,
            model.TaxNumber,
            model.NationalIdentifier,
            true);
        model.CustomerLegalEntityType = string.Equals(model.CustomerLegalType, LegalEntityCustomerLegalType, StringComparison.Ordinal)
            ? (CustomerLegalEntityTypeManager.IsValid(model.CustomerLegalEntityType) ? model.CustomerLegalEntityType : "Other")
            : null;

        var requireCode = ApplicationSettings?.GetPropertyValue<bool?>("Customer_RequireCode") ?? false;
        var validateCodeUniqueness = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateCodeUniqueness") ?? false;
        var validateCustomerNameUniqueness = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateNameUniqueness") ?? false;
        var requireNationalIdentifier = ApplicationSettings?.GetPropertyValue<bool?>("Customer_RequireNationalIdentifier") ?? false;
        var validateNationalIdentifierUniqueness = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateNationalIdentifierUniqueness") ?? false;

        if (requireCode && string.IsNullOrWhiteSpace(model.CustomerCode))
        {
            throw new FluentValidation.ValidationException(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerCode"]));
        }

        if (validateCodeUniqueness && !await customerValidator.IsCustomerCodeUnique(model.CustomerCode, model.Id))
        {
            throw new FluentValidation.ValidationException(L["Customer_CustomerCode_UniqueValidation"]);
        }

        // NationalIdentifier is a nullable long, so a null value is what counts as empty here.
        if (requireNationalIdentifier
            && RequiresNationalIdentifier(model.CustomerLegalType, model.CustomerLegalEntityType)
            && model.NationalIdentifier is null)
        {
            throw new FluentValidation.ValidationException(string.Format(L["FieldCantBeNullOrEmpty"], L["NationalIdentifier"]));
        }

        if (validateNationalIdentifierUniqueness && !await customerValidator.IsNationalIdentifierUnique(model.NationalIdentifier, model.Id))
        {
            throw new FluentValidation.ValidationException(L["Customer_NationalIdentifier_UniqueValidation"]);
        }

        if (validateCustomerNameUniqueness && !await customerValidator.IsCustomerNameUnique(model.CustomerName, model.Id))
        {
            throw new FluentValidation.ValidationException(L["Customer_CustomerName_UniqueValidation"]);
        }

        await base.OnBeforeSave(model);

    }

    /// <summary>
    /// Unlike OnAfterSetModel, always applies the default status and neither loads districts nor
    /// raises the legal-type flags.
    /// </summary>
    public override void OnCreateViewModel()
    {
        ObserveModel();
        var settings = userSettingsManager.GetObject<CustomerSettingsModel>("CustomerSettings", new CustomerSettingsModel());
        var defaultCustomerStatu = settings?.DefaultCustomerStatu;
        Model.CustomerStatu = string.IsNullOrWhiteSpace(defaultCustomerStatu) ? "Active" : defaultCustomerStatu;
        Model.CustomerLegalType = ResolveCustomerLegalType(
            Model.CustomerLegalType,
            Model.TaxNumber,
            Model.NationalIdentifier,
            true);
        NormalizeCustomerLegalEntityType();
        base.OnCreateViewModel();
    }

    /// <summary>
    /// Because the legal type may change here, all four computed flags are raised.
    /// </summary>
    private void EnsureCustomerLegalType()
    {
        if (Model is null)
        {
            return;
        }

        Model.CustomerLegalType = ResolveCustomerLegalType(
            Model.CustomerLegalType,
            Model.TaxNumber,
            Model.NationalIdentifier,
            true);
        NormalizeCustomerLegalEntityType();

        OnPropertyChanged(nameof(IsLegalEntityCustomer));
        OnPropertyChanged(nameof(IsNaturalPersonCustomer));
        OnPropertyChanged(nameof(IsSoleProprietorshipCustomer));
        OnPropertyChanged(nameof(IsNationalIdentifierVisible));
    }

    /// <summary>
    /// A non-LegalEntity type clears the subtype. A LegalEntity with a subtype that IsValid rejects
    /// gets "Other".
    /// </summary>
    private void NormalizeCustomerLegalEntityType()
    {
        if (Model is null)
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
    /// Calling it again for the same instance does nothing. Detaching from the previous model stops
    /// a replaced model from driving this view model; a null Model leaves nothing attached.
    /// </summary>
    private void ObserveModel()
    {
        if (ReferenceEquals(observedModel, Model))
        {
            return;
        }

        if (observedModel is not null)
        {
            observedModel.PropertyChanged -= Model_PropertyChanged;
        }

        observedModel = Model;

        if (observedModel is not null)
        {
            observedModel.PropertyChanged += Model_PropertyChanged;
        }
    }

    private void Model_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // A legal type change renormalizes the subtype and revalidates, since the identifier
            // rule depends on both values.
            case nameof(CreateCustomerInput.CustomerLegalType):
                NormalizeCustomerLegalEntityType();
                Model?.Invalidate();
                OnPropertyChanged(nameof(IsLegalEntityCustomer));
                OnPropertyChanged(nameof(IsNaturalPersonCustomer));
                OnPropertyChanged(nameof(IsSoleProprietorshipCustomer));
                OnPropertyChanged(nameof(IsNationalIdentifierVisible));
                break;
            case nameof(CreateCustomerInput.CustomerLegalEntityType):
                Model?.Invalidate();
                OnPropertyChanged(nameof(IsSoleProprietorshipCustomer));
                OnPropertyChanged(nameof(IsNationalIdentifierVisible));
                break;
            // These only infer a legal type while it is blank. Example: entering a TaxNumber with
            // a blank type sets LegalEntity.
            case nameof(CreateCustomerInput.NationalIdentifier):
            case nameof(CreateCustomerInput.TaxNumber):
            case nameof(CreateCustomerInput.CompanyName):
                if (string.IsNullOrWhiteSpace(Model?.CustomerLegalType))
                {
                    EnsureCustomerLegalType();
                    Model?.Invalidate();
                }
                break;
            // The district is cleared before the reload, because it belongs to the old province.
            // The load is started without being awaited.
            case nameof(CreateCustomerInput.ProvinceId):
                Model.DistrictId = null;
                _ = LoadDistrictsAsync(Model.ProvinceId);
                break;
        }
    }

    /// <summary>
    /// A null Data gives a list holding only the "Select" entry; names are trimmed.
    /// </summary>
    private async Task LoadProvincesAsync()
    {
        var response = await HostManager.GetRequiredService<IProvinceAppService>().GetUsableProvincesAsync();
        Provinces = [.. (response.Data ?? new List<ProvinceDto>()).Select(s => new CodeDisplayName<Guid?>(s.Id, s.Name?.Trim()))];
        Provinces.Insert(0, new CodeDisplayName<Guid?>(null, L["Select"]));
    }

    /// <summary>
    /// A null or empty province gives only the "Select" entry, without calling the service.
    /// </summary>
    private async Task LoadDistrictsAsync(Guid? provinceId)
    {
        if (provinceId == null || provinceId == Guid.Empty)
        {
            Districts = [new CodeDisplayName<Guid?>(null, L["Select"])];
            return;
        }

        var response = await HostManager.GetRequiredService<IDistrictAppService>().GetUsableDistrictsByProvinceIdAsync(provinceId.Value);

        Districts = [.. (response.Data ?? new List<DistrictDto>()).Select(s => new CodeDisplayName<Guid?>(s.Id, s.Name?.Trim()))];
        Districts.Insert(0, new CodeDisplayName<Guid?>(null, L["Select"]));
    }

    /// <summary>
    /// Precedence is explicit type, then tax number (LegalEntity), then national identifier
    /// (NaturalPerson), then the default. Example: null type, blank tax number and identifier 5
    /// give NaturalPerson. Every call in this class passes true, so the result is never null there.
    /// </summary>
    private static string? ResolveCustomerLegalType(
        string? customerLegalType,
        string? taxNumber,
        long? nationalIdentifier,
        bool defaultToNaturalPerson = false)
    {
        if (!string.IsNullOrWhiteSpace(customerLegalType))
        {
            return customerLegalType;
        }

        if (!string.IsNullOrWhiteSpace(taxNumber))
        {
            return LegalEntityCustomerLegalType;
        }

        if (nationalIdentifier != null)
        {
            return NaturalPersonCustomerLegalType;
        }

        return defaultToNaturalPerson ? NaturalPersonCustomerLegalType : null;
    }

    /// <summary>
    /// True for NaturalPerson, or for LegalEntity with subtype SoleProprietorship; a null type
    /// gives false.
    /// </summary>
    private static bool RequiresNationalIdentifier(string? customerLegalType, string? customerLegalEntityType)
    {
        return string.Equals(customerLegalType, NaturalPersonCustomerLegalType, StringComparison.Ordinal)
            || (string.Equals(customerLegalType, LegalEntityCustomerLegalType, StringComparison.Ordinal)
                && string.Equals(customerLegalEntityType, "SoleProprietorship", StringComparison.Ordinal));
    }
}
