/*
 * Drives the WPF dialog for creating, copying and editing a product, built on the generic
 * add-or-edit base view model for the product app service. The dialog loads settings-dependent
 * validation rules and the lists of barcode and shelf-label report templates. It saves the product
 * through its own path when the product is new, then stores or replaces one attached image file in
 * the product images file group. It also opens creation dialogs for groups and brands, prints
 * reports from the selected template, and takes the next barcode number from a counter held as an
 * adjustment property.
 */
using DevExpress.Mvvm;
using FluentValidation;
using Microsoft.Win32;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Product.Wpf.Validators;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Wpf;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Windows.Input;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.ViewModels;

/// <summary>
/// Product dialog view model: Model holds the product being edited, and FileModel holds its single
/// image file, which is saved after the product itself.
/// </summary>
public class AddOrEditProductViewModel : AddOrEditViewModel<
    Guid,
    CreateProductInput,
    UpdateProductInput,
    ProductDto,
    IProductAppService>
{
    /// <summary>
    /// Typed reference to the app service given to the base, used for the new-product save path in
    /// OnSave.
    /// </summary>
    private readonly IProductAppService dataService;

    public AddOrEditProductViewModel(IProductAppService dataService) : base(dataService)
    {
        this.dataService = dataService;
        // Resource keys for the dialog title in add, edit and duplicate modes.
        AddNewTitleResourceKey = "Product_AddNewTitle";
        EditTitleResourceKey = "Product_EditTitle";
        DuplicateTitleResourceKey = "Product_DuplicateTitle";

        // Edit and create dialogs share the same ultra-wide 820 by 664 size.
        EditDialogOptions = new DialogOptions
        {
            Size = DialogSize.UltraWide,
            Height = 664,
            Width = 820
        };

        CreateDialogOptions = new DialogOptions
        {
            Size = DialogSize.UltraWide,
            Height = 664,
            Width = 820
        };

        RemoveImage = new AsyncCommand(OnRemoveImage);
        LoadImage = new AsyncCommand(OnLoadImage);
        OpenImageEditor = new AsyncCommand(OnOpenImageEditor);
        GenerateBarcodeNumber = new AsyncCommand(OnGenerateBarcodeNumber);
        NewProductGroupCommand = new AsyncCommand(OnNewProductGroup);
        NewProductBrandCommand = new AsyncCommand(OnNewProductBrand);
        // The file-list and the two print commands take a string parameter and have can-execute
        // predicates, so they stay disabled until the product has been saved.
        ShowFileListCommand = new AsyncCommand<string>(
            OnShowFileListCommand, CanShowFileListCommand);
        PrintProductBarcodeReportCommand = new AsyncCommand<string>(
            OnPrintProductBarcodeReportCommand, CanPrintProductBarcodeReportCommand);
        PrintProductShelfLabelReportCommand = new AsyncCommand<string>(
            OnPrintProductShelfLabelReportCommand, CanPrintProductShelfLabelReportCommand);
    }

    private Task OnNewProductGroup()
    {
        // Opens the product group creation view; OnProductGroupCreated runs with the created
        // group.
        return AppCommands.ShowCreateView("AddOrEditProductGroup", null, OnProductGroupCreated);
    }

    private async Task OnProductGroupCreated(dynamic productGroup)
    {
        // Reloads the cache before assigning the Id, so the cached group list already holds the
        // new entry when the product points to it.
        await DataCache.ReLoad("ProductGroups");

        Model.ProductGroupId = productGroup.Id;
    }

    private Task OnNewProductBrand()
    {
        // Same flow as for groups, but for brands, using the "ProductBrands" cache.
        return AppCommands.ShowCreateView("AddOrEditProductBrand", null, OnProductBrandCreated);
    }

    private async Task OnProductBrandCreated(dynamic productBrand)
    {
        await DataCache.ReLoad("ProductBrands");

        Model.ProductBrandId = productBrand.Id;
    }

    private bool CanPrintProductShelfLabelReportCommand(string arg)
    {
        // Printing needs a saved product (non-empty Id), a selected or at least one available
        // shelf-label template, and no unsaved changes, because the report is built from Model.
        return Model?.Id is { } id
            && id != Guid.Empty
            && (SelectedProductShelfLabelReportDocument != null
                || ProductShelfLabelReportDocumentMenuItems.Any())
            && !Model.IsDirty;
    }

    private bool CanPrintProductBarcodeReportCommand(string arg)
    {
        // Same rule as the shelf-label check, applied to the barcode templates.
        return Model?.Id is { } id
            && id != Guid.Empty
            && (SelectedProductBarcodeReportDocument != null
                || ProductBarcodeReportDocumentMenuItems.Any())
            && !Model.IsDirty;
    }

    public override void OnCreateViewModel()
    {
        // Every new or copied product starts as "Active".
        Model.ProductStatu = "Active";
        if (CrudViewMode == CrudViewMode.Copy)
        {
            // A copy gets a fresh price modification timestamp instead of the one from the source
            // product.
            Model.PriceModificationDate = DateTime.Now;
        }
        base.OnCreateViewModel();
    }

    public override async Task OnSave(string parameter)
    {
        // Existing products take the base save path. New products are handled below, so the Id
        // returned by the service can be written into Model before the after-save and
        // save-completed steps.
        if (Model.Id != Guid.Empty)
        {
            await base.OnSave(parameter);
            return;
        }

        IsLoading = true;
        try
        {
            // Handle before event
            await OnBeforeSave(Model);

            // Save to data source
            var response = await dataService.AddAsync(Model);
            // On an unsuccessful response the method returns without running the after-save or
            // completed steps; IsLoading is still reset in finally.
            if (!response.TryEnsureSuccess(out var newModel))
            {
                return;
            }

            if (newModel == null)
            {
                OnSaveFailed(L["SaveFailedMessage"]);
                return;
            }

            // Copying the new Id into Model and clearing the dirty flag turns the dialog into edit
            // state. OnSaveCompleted then uses that Id as the image file's ReferenceId, and the
            // print commands become available.
            Model.Id = newModel.Id;
            Model.SetIsDirty(false);

            // Handle after event
            await OnAfterSave(newModel);

            // Handle saved event
            OnSaveCompleted(newModel, parameter);
        }
        catch (Exception ex)
        {
            // Validation exceptions thrown by OnBeforeSave also end up here.
            OnSaveFailed(ex);
        }
        finally
        {
            IsLoading = false;
        }
    }

    private async Task OnPrintProductBarcodeReportCommand(string reportName)
    {
        // A call with no report name, such as from the main button, falls back to the selected
        // template's key.
        if (string.IsNullOrEmpty(reportName))
        {
            reportName = SelectedProductBarcodeReportDocument?.Key;
        }

        // Finds the template by file name with leading underscores removed. The file must be a
        // .repx in the report templates group. For example, the key "_ProductBarcode_Small_en-US"
        // matches the file name "ProductBarcode_Small_en-US".
        var response = await fileDataService.FirstOrDefaultAsync(f =>
                (f.FileName == reportName.TrimStart('_'))
                && f.FileExtension == ".repx"
                && f.FileGroupId == reportTemplatesFileGroupId);
        // A failed response leaves model null, which the check below reports as a missing
        // template.
        response.TryGetData(out var model);

        if (model == null || model.FileContent == null || model.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        // Printer name and copy count come from the user's "ProductSettings"; a new
        // ProductSettingsModel is the fallback.
        var userSetting = userSettingsManager.GetObject("ProductSettings", new ProductSettingsModel());

        await AppCommands.PrintReport(model.FileContent, odses =>
        {
            // Report data is built from the current Model at print time, so the printed values
            // match what the dialog shows.
            var productDetails = ReportDataUtils.CreateProductDetailInfo(ApplicationSettings, Model);
            foreach (var op in odses)
            {
                // Only data sources declared with the ProductDetailInfo type are replaced.
                // Clearing Constructor makes the data source use the supplied instance instead of
                // creating one.
                if (op.DataSource is Type t && t == typeof(ProductDetailInfo))
                {
                    op.Constructor = null;
                    op.DataSource = productDetails;
                }
            }

            // Preview versus print is decided by the selected item's CommandParameter, not by
            // reportName.
            return Task.CompletedTask;
        }, SelectedProductBarcodeReportDocument.CommandParameter.Equals("Preview"),
            userSetting.DefaultProductBarcodePrinterName,
            userSetting.NumberOfProductBarcodeCopiesToPrint);
    }

    /// <summary>
    /// Mirrors the barcode print command, but uses the shelf-label selection and the shelf-label
    /// printer and copy-count settings.
    /// </summary>
    private async Task OnPrintProductShelfLabelReportCommand(string reportName)
    {
        if (string.IsNullOrEmpty(reportName))
        {
            reportName = SelectedProductShelfLabelReportDocument?.Key;
        }

        // Same lookup rule as for barcodes: leading underscores are stripped, and the file must be
        // a .repx in the report templates group.
        var response = await fileDataService.FirstOrDefaultAsync(f =>
                (f.FileName == reportName.TrimStart('_'))
                && f.FileExtension == ".repx"
                && f.FileGroupId == reportTemplatesFileGroupId);
        response.TryGetData(out var model);

        if (model == null || model.FileContent == null || model.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }
        var userSetting = userSettingsManager.GetObject("ProductSettings", new ProductSettingsModel());

        await AppCommands.PrintReport(model.FileContent, odses =>
        {
            // Product data is rebuilt from the current Model, just as the barcode report does.
            var productDetails = ReportDataUtils.CreateProductDetailInfo(ApplicationSettings, Model);
            foreach (var op in odses)
            {
                if (op.DataSource is Type t && t == typeof(ProductDetailInfo))
                {
                    op.Constructor = null;
                    op.DataSource = productDetails;
                }
            }

            return Task.CompletedTask;
        }, SelectedProductShelfLabelReportDocument.CommandParameter.Equals("Preview"),
            userSetting.DefaultProductShelfLabelPrinterName,
            userSetting.NumberOfProductShelfLabelCopiesToPrint);
    }

    private bool CanShowFileListCommand(string arg)
    {
        // The file list only makes sense once the product has a stored Id to reference.
        return Model?.Id is { } id && id != Guid.Empty;
    }

    private async Task OnShowFileListCommand(string arg)
    {
        // The list view is filtered to files whose reference points at this product in the
        // "Products" table.
        Action<dynamic> showListViewOptions = (options) =>
        {
            options.ReferenceId = Model.Id;
            options.ReferenceTable = "Products";
        };

        await AppCommands.ShowListView("ListOfFile", showListViewOptions);
    }

    /// <summary>
    /// Each access creates a new ProductValidator instance.
    /// </summary>
    private ProductValidator productValidator => new ProductValidator();

    /// <summary>
    /// Read from settings during initialization; false when the setting is missing.
    /// </summary>
    public bool AllowAdditionalBarcodeNumbers { get; private set; }

    public override async Task InitializeAsync()
    {
        // Validation rules are added at runtime to the model's validator, so the settings read
        // here decide which checks the form shows.
        var validatorService = Model.ValidatorService as ValidatorService<CreateProductInput>;
        // Missing settings count as false, so code is optional and not checked for uniqueness
        // unless configured.
        var requireCode = ApplicationSettings?.GetPropertyValue<bool?>("Product_RequireCode") ?? false;
        var validateCodeUniqueness = ApplicationSettings?.GetPropertyValue<bool?>("Product_ValidateCodeUniqueness") ?? false;
        AllowAdditionalBarcodeNumbers = ApplicationSettings?.GetPropertyValue<bool?>("Product_AllowAdditionalBarcodeNumbers") ?? false;

        // Barcode uniqueness is always checked, excluding the product's own Id so that editing
        // does not clash with itself.
        validatorService!.Validator.RuleFor(x => x)
            .MustAsync(async (m, cancellation) => await productValidator.IsBarcodeNumberUniqueCached(m.BarcodeNumber, m.Id))
            .WithMessage(L["Product_BarcodeNumber_UniqueValidation"]);

        if (requireCode)
        {
            validatorService!.Validator.RuleFor(x => x.ProductCode)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductCode"]));
        }

        // Code uniqueness is only checked while codes are required.
        if (requireCode && validateCodeUniqueness)
        {
            validatorService!.Validator.RuleFor(x => x)
            .MustAsync(async (m, cancellation) => await productValidator.IsProductCodeUniqueCached(m.ProductCode, m.Id))
            .WithMessage(L["Product_ProductCode_UniqueValidation"]);
        }

        validatorService!.Validator.RuleFor(x => x)
            .MustAsync(async (m, cancellation) => await productValidator.IsProductNameUniqueCached(m.ProductName, m.Id))
            .WithMessage(L["Product_ProductName_UniqueValidation"]);

        // The image group Id is stored for NewFileModel and for the image lookups by reference; it
        // stays null if the group is missing.
        var productsFileGroup = await FileMetadataCache.GetGroupAsync("ProductImages");
        productsFileGroupId = productsFileGroup?.Id;

        // Load product report documents
        var reportTemplatesFileGroup = await FileMetadataCache.GetGroupAsync("ReportTemplates");
        reportTemplatesFileGroupId = reportTemplatesFileGroup?.Id;
        // Without a report templates group both menus stay empty, so the print commands can never
        // execute.
        if (reportTemplatesFileGroup?.Id is not null)
        {
            var reportTemplateFiles = await FileMetadataCache.GetFilesAsync(reportTemplatesFileGroup.Id);

            // Populate bar code print document document list
            var reports = reportTemplateFiles?
                .Where(w => (w.FileName?.StartsWith("ProductBarcode") ?? false)
                            && w.FileName.EndsWith($"_{ApplicationSettings.CultureName}")
                            && w.FileGroupId == reportTemplatesFileGroup.Id
                            && w.IsActive)
                .Cast<IFileDto>()
                .ToList();

            // The collection is replaced rather than filled, so a property change is raised by
            // hand.
            ProductBarcodeReportDocumentMenuItems = AppCommands.PrepareMenuItems(reports ?? []);
            OnPropertyChanged(nameof(ProductBarcodeReportDocumentMenuItems));
            // Setting the selection here does not print, because IsInitialized is still false
            // until the end of this method.
            SelectedProductBarcodeReportDocument = ProductBarcodeReportDocumentMenuItems.FirstOrDefault();

            // The user's saved default template, when it exists in the menu, replaces the first
            // item as the selection.
            var userSetting = userSettingsManager.GetObject("ProductSettings", new ProductSettingsModel());
            var defaultName = userSetting?.DefaultProductBarcodeDocumentName;

            var defaultItem = ProductBarcodeReportDocumentMenuItems
                .FirstOrDefault(item => item.Key == defaultName);

            if (defaultItem != null)
            {
                SelectedProductBarcodeReportDocument = defaultItem;
            }

            // Populate shelf label print document document list
            var shelfReports = reportTemplateFiles?
                .Where(w => (w.FileName?.StartsWith("ProductShelfLabel") ?? false)
                            && w.FileName.EndsWith($"_{ApplicationSettings.CultureName}")
                            && w.FileGroupId == reportTemplatesFileGroup.Id
                            && w.IsActive)
                .Cast<IFileDto>()
                .ToList();
            ProductShelfLabelReportDocumentMenuItems = AppCommands.PrepareMenuItems(shelfReports ?? []);
            OnPropertyChanged(nameof(ProductShelfLabelReportDocumentMenuItems));
            SelectedProductShelfLabelReportDocument = ProductShelfLabelReportDocumentMenuItems.FirstOrDefault();

            // Reuses the settings loaded for the barcode default.
            var defaultShelfLabelName = userSetting?.DefaultProductShelfLabelDocumentName;

            var defaultShelfLabelItem = ProductShelfLabelReportDocumentMenuItems
                .FirstOrDefault(item => item.Key == defaultShelfLabelName);

            if (defaultShelfLabelItem != null)
            {
                SelectedProductShelfLabelReportDocument = defaultShelfLabelItem;
            }
        }

        // Prepares an empty image model so image commands have a target before any file is loaded.
        await NewFileModel();

        // Only from here on does changing a report selection trigger printing.
        IsInitialized = true;
    }

    private async Task NewFileModel()
    {
        // A new image input is tied to the product images group and the "Products" table; its
        // ReferenceId is filled in at save time.
        fileModel = new CreateFileInput();
        fileModel.FileGroupId = productsFileGroupId;
        fileModel.ReferenceTable = "Products";

        await fileModel.InitializeAsync();
        // The dirty flag is cleared before tracking is turned on, so the new model starts clean
        // and only later edits mark it dirty.
        fileModel.SetIsDirty(false);
        fileModel.SetIsDirtyActive(true);

        await Task.CompletedTask;
    }

    public CreateFileInput FileModel
    {
        get => fileModel;
        set => SetProperty(ref fileModel, value);
    }

    private Guid? productsFileGroupId;
    private Guid? reportTemplatesFileGroupId;
    /// <summary>
    /// These service properties ask HostManager for the service on every access instead of holding
    /// a field.
    /// </summary>
    private IFileAppService fileDataService => HostManager.GetRequiredService<IFileAppService>();
    private IAdjustmentAppService adjustmentDataService => HostManager.GetRequiredService<IAdjustmentAppService>();
    private CreateFileInput? fileModel;
    private Adjustment.Application.Contracts.AdjustmentProperties.IAdjustmentPropertyAppService adjustmentPropertyDataService
        => HostManager.GetRequiredService<Adjustment.Application.Contracts.AdjustmentProperties.IAdjustmentPropertyAppService>();

    protected override async Task OnBeforeSave(CreateProductInput model)
    {
        // Validate product price modification
        if (Model.Id != Guid.Empty)
        {
            // For an existing product, the stored copy is fetched to see whether any of the five
            // prices changed.
            var currentModel = await appService.GetByIdAsync(Model.Id);
            if (!currentModel.TryGetData(out var currentModel1))
            {
                // If the stored copy cannot be read, the method returns here, and the uniqueness
                // checks and base hook are skipped.
                return;
            }

            if (currentModel1 is not null && (currentModel1.Price1 != model.Price1 ||
                currentModel1.Price2 != model.Price2 ||
                currentModel1.Price3 != model.Price3 ||
                currentModel1.Price4 != model.Price4 ||
                currentModel1.Price5 != model.Price5))
            {
                // Track the changes in data model
                Model.PriceModificationDate = DateTime.Today;
                // The date is set on both Model and the model being saved, so the dialog and the
                // data sent to the service agree.
                model.PriceModificationDate = DateTime.Today;
            }
        }

        // Validate product barcode uniqueness
        var barcodeNumberUniqueness = await productValidator.IsBarcodeNumberUnique(model.BarcodeNumber, model.Id);
        // Every check below throws ValidationException on failure, which stops the save. For new
        // products, OnSave's catch passes the exception to OnSaveFailed.
        if (!barcodeNumberUniqueness)
        {
            throw new ValidationException(L["Product_BarcodeNumber_UniqueValidation"]);
        }

        // Validate product code uniqueness
        var requireCode = ApplicationSettings?.GetPropertyValue<bool?>("Product_RequireCode") ?? false;
        // Here a missing uniqueness setting defaults to true, so codes are checked for uniqueness
        // unless the setting turns it off.
        var validateCodeUniqueness = ApplicationSettings?.GetPropertyValue<bool?>("Product_ValidateCodeUniqueness") ?? true;

        // Whitespace-only codes count as empty when codes are required.
        if (requireCode && string.IsNullOrWhiteSpace(model.ProductCode))
        {
            throw new ValidationException(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductCode"]));
        }

        if (validateCodeUniqueness)
        {
            var codeUniqueness = await productValidator.IsProductCodeUnique(model.ProductCode, model.Id);

            if (!codeUniqueness)
            {
                throw new ValidationException(L["Product_ProductCode_UniqueValidation"]);
            }
        }

        // Validate product name uniqueness
        var productNameUniqueness = await productValidator.IsProductNameUnique(model.ProductName, model.Id);
        if (!productNameUniqueness)
        {
            throw new ValidationException(L["Product_ProductName_UniqueValidation"]);
        }

        // The base hook runs only after all product checks have passed.
        await base.OnBeforeSave(model);
    }

    protected override async void OnSaveCompleted(IDto model, string parameter)
    {
        // The image is only saved when content was loaded and the file model is valid; otherwise
        // only the cache reload and base completion run.
        if (FileModel?.FileContent != null && FileModel.IsValid)
        {
            // Uses the saved DTO's Id when it is a CreateProductInput, else Model.Id, which OnSave
            // has already set for new products.
            var id = (model as CreateProductInput)?.Id ?? Model.Id;

            // A file loaded from the database has an Id and is updated in place with a new
            // modification time.
            if (FileModel.Id != Guid.Empty)
            {
                var fileModel = FileModel.ToModel<CreateFileInput, UpdateFileInput>(new UpdateFileInput());

                fileModel.FileModificationTime = DateTime.UtcNow;

                // Save existing file
                await fileDataService.UpdateAsync(FileModel.Id, fileModel);
            }
            else
            {
                // Check for existing image file
                var getExistingFileResponse = await fileDataService.GetByReferenceIdAsync(id, productsFileGroupId);
                if (!getExistingFileResponse.TryGetData(out var getExistingFileResponse1))
                {
                    // If the lookup fails, the method returns here, skipping the cache reload and
                    // the base completion below.
                    return;
                }

                if (getExistingFileResponse1 is not null)
                {
                    // Save existing file
                    var fileModel = FileModel.ToModel<CreateFileInput, UpdateFileInput>(new UpdateFileInput());
                    // The existing file's Id and the product reference are set on the update, so
                    // the stored image is overwritten instead of duplicated.
                    fileModel.Id = getExistingFileResponse1.Id;
                    fileModel.ReferenceId = id;
                    fileModel.FileModificationTime = DateTime.UtcNow;

                    await fileDataService.UpdateAsync(getExistingFileResponse1.Id, fileModel);
                }
                else
                {
                    // With no stored image, the new file is linked to the product before it is
                    // added.
                    FileModel.ReferenceId = id;
                    FileModel.FileModificationTime = DateTime.UtcNow;

                    // Save new file
                    await fileDataService.AddAsync(FileModel);
                }
            }
        }

        // Reloads the product cache so lists using it see the saved product.
        await DataCache.ReLoad("Products");

        // Handle saved event
        base.OnSaveCompleted(model, parameter);
    }

    public override async Task OnAfterSetUpdateModel(UpdateProductInput model)
    {
        await base.OnAfterSetUpdateModel(model);

        // Copies the loaded update model into the create-typed Model the form binds to; the Id is
        // set separately.
        model.ToModel(Model);
        Model.Id = model.Id;

        OnPropertyChanged(nameof(Model));

        // Load associated file
        if (model?.Id != Guid.Empty)
        {
            var getFileResponse = await fileDataService.GetByReferenceIdAsync(Model.Id, productsFileGroupId);
            getFileResponse.TryGetData(out var getFileResponse1);
            if (getFileResponse1 is not null)
            {
                getFileResponse1.ToModel(FileModel);
                OnPropertyChanged(nameof(FileModel));
                // Invalidate refreshes the file model after the copy, so the view reflects the
                // loaded image.
                FileModel.Invalidate();
            }
        }
    }

    public async Task OnRemoveImage()
    {
        // An image that was never stored is simply discarded by replacing the file model, with no
        // confirmation.
        if (FileModel.Id == Guid.Empty)
        {
            await NewFileModel();
            OnPropertyChanged(nameof(FileModel));

            FileModel.Invalidate();
        }
        else
        {
            // A stored image is deleted from the file service only after the user confirms. The
            // file is fetched first, and the dialog resets only when the delete reports success.
            Msg.Confirm(L["DeleteConfirmationMessage"], async (s, e) =>
            {
                if (e.DialogResult.GetValueOrDefault())
                {
                    // Remove file
                    var fileGetResponse = await fileDataService.GetByIdAsync(FileModel.Id);
                    if (fileGetResponse.TryEnsureSuccess(out var file))
                    {
                        var fileDeleteResponse = await fileDataService.DeleteAsync(FileModel.Id);
                        if (fileDeleteResponse.TryEnsureSuccess(out var count))
                        {
                            // count is the delete result; only a true result resets the image
                            // model and shows the success message.
                            if (count)
                            {
                                OnNotify(L["DeleteSuccessMessage"], MessageTypes.Info);
                                await NewFileModel();
                                OnPropertyChanged(nameof(FileModel));

                                FileModel.Invalidate();
                            }
                        }
                    }
                }
            });
        }
    }

    public async Task OnLoadImage()
    {
        // The chosen file is read into FileModel, but nothing is persisted until the product is
        // saved.
        var openFileDialog = new OpenFileDialog() { RestoreDirectory = true };
        if (openFileDialog.ShowDialog().GetValueOrDefault())
        {
            FileHelpers.HandleFileOpen(FileModel, openFileDialog.FileName);
            OnPropertyChanged(nameof(FileModel));
        }
        await Task.CompletedTask;
    }

    private async Task OnOpenImageEditor()
    {
        // The editor's callback replaces the content and size; Model is invalidated so the dialog
        // sees that something changed.
        await AppCommands.ShowImageEditor(FileModel.FileContent, FileModel.FileExtension, (content) =>
        {
            FileModel.FileSize = content.Length;
            FileModel.FileContent = content;
            Model?.Invalidate();
        });
    }

    /// <summary>
    /// Replaced in InitializeAsync; empty until report templates are loaded.
    /// </summary>
    public ObservableCollection<SimpleMenuItem> ProductBarcodeReportDocumentMenuItems { get; private set; } = [];

    private SimpleMenuItem? selectedProductBarcodeReportDocument;

    /// <summary>
    /// After initialization, choosing a template from the menu prints it at once with its key.
    /// </summary>
    public SimpleMenuItem? SelectedProductBarcodeReportDocument
    {
        get => selectedProductBarcodeReportDocument;
        set
        {
            SetProperty(ref selectedProductBarcodeReportDocument, value);
            OnPropertyChanged(nameof(SelectedProductBarcodeReportDocument));
            if (IsInitialized)
                PrintProductBarcodeReportCommand.Execute(selectedProductBarcodeReportDocument?.Key);
        }
    }

    public ObservableCollection<SimpleMenuItem> ProductShelfLabelReportDocumentMenuItems { get; private set; } = [];

    private SimpleMenuItem? selectedProductShelfLabelReportDocument;

    /// <summary>
    /// Same select-to-print behavior as the barcode selection.
    /// </summary>
    public SimpleMenuItem? SelectedProductShelfLabelReportDocument
    {
        get => selectedProductShelfLabelReportDocument;
        set
        {
            SetProperty(ref selectedProductShelfLabelReportDocument, value);
            OnPropertyChanged(nameof(SelectedProductShelfLabelReportDocument));
            if (IsInitialized)
                PrintProductShelfLabelReportCommand.Execute(selectedProductShelfLabelReportDocument?.Key);
        }
    }

    public IAsyncCommand RemoveImage { get; }
    public IAsyncCommand LoadImage { get; }
    public IAsyncCommand OpenImageEditor { get; }
    public IAsyncCommand GenerateBarcodeNumber { get; }

    public IAsyncCommand NewProductGroupCommand { get; }

    public IAsyncCommand NewProductBrandCommand { get; }

    public IAsyncCommand ShowFileListCommand { get; }

    public IAsyncCommand PrintProductBarcodeReportCommand { get; }

    public IAsyncCommand PrintProductShelfLabelReportCommand { get; }

    private async Task OnGenerateBarcodeNumber()
    {
        // The first adjustment returned holds the barcode counter; with no adjustments the method
        // does nothing.
        var result = await adjustmentDataService.GetAllAsync();

        if (!result.TryGetData(out var adj))
        {
            return;
        }
        var adjustmentId = adj?.FirstOrDefault()?.Id ?? Guid.Empty;

        if (adjustmentId != Guid.Empty)
        {
            // The last used number comes from the "Product_BarcodeEnd" setting; when it yields no
            // integer, 0 is used. For example, "41" gives a next number of 42.
            var barcodeEnd = ApplicationSettings.GetPropertyValue<string>("Product_BarcodeEnd").TryConvertInt().GetValueOrDefault();
            var barcodeStart = barcodeEnd + 1;

            var getResponse = await adjustmentPropertyDataService!.GetByAdjustmentIdAsync(adjustmentId);
            getResponse.TryGetData(out var adjustments);
            // The counter is stored as an adjustment property named "Product_BarcodeEnd"; it is
            // created if absent and updated otherwise.
            var adjustment = adjustments!.FirstOrDefault(x => x.Name == "Product_BarcodeEnd");

            if (adjustment is null)
            {
                await adjustmentPropertyDataService!.AddAsync(new Adjustment.Application.Contracts.Dtos.AdjustmentPropertyDto()
                {
                    AdjustmentId = adjustmentId,
                    Name = "Product_BarcodeEnd",
                    Value = barcodeStart.ToString(),
                }, true);
            }
            else
            {
                adjustment.Value = barcodeStart.ToString();
                await adjustmentPropertyDataService!.UpdateAsync(adjustment.Id, adjustment, true);
            }

            // The in-memory setting is updated too, so the next generation continues from the new
            // value without reloading.
            ApplicationSettings.SetProperties(new Dictionary<string, object>
            {
                ["Product_BarcodeEnd"] = barcodeStart.ToString()
            });

            // The number is shown as eight digits; for example 42 becomes "00000042".
            Model.BarcodeNumber = FormatBarcodeNumber(barcodeStart.ToString(), 8);
            OnPropertyChanged(nameof(Model));

            await Task.CompletedTask;
        }
    }

    /// <summary>
    /// Pads with leading zeros up to size, or truncates to the first size characters. With size 8,
    /// "7" gives "00000007" and "123456789" gives "12345678".
    /// </summary>
    private string FormatBarcodeNumber(string text, int size)
    {
        if (text.Length > size)
        {
            return text.Substring(0, size);
        }

        return text.PadLeft(size, '0');
    }
}
