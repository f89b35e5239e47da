using DevExpress.DataAccess.ObjectBinding;
using DevExpress.Mvvm;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Product.Wpf.Validators;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Wpf.Abstractions.Settings;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Telerik.DataSource;
using FileDto = Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files.FileDto;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.ViewModels;

/// <summary>
/// ViewModel for managing and displaying a list of products.
/// Provides functionality for CRUD operations, label printing, and product transaction tracking.
/// </summary>
public class ListOfProductViewModel : ListOfViewModel<Guid, CreateProductInput, UpdateProductInput, ProductDto, IProductAppService>
{
    private Guid? reportTemplatesFileGroupId;

    private SimpleMenuItem? selectedProductBarcodeReportDocument;
    private SimpleMenuItem? selectedProductShelfLabelReportDocument;

    /// <summary>Gets the command to view product transaction list.</summary>
    public IAsyncCommand ProductTransactionListCommand { get; }
    /// <summary>Gets the command to view product file list.</summary>
    public IAsyncCommand ProductFileListCommand { get; }

    /// <summary>Gets the command to print product barcode.</summary>
    public IAsyncCommand PrintProductBarcodeCommand { get; }
    /// <summary>Gets the command to print product shelf label.</summary>
    public IAsyncCommand PrintProductShelfLabelCommand { get; }
    /// <summary>Gets the collection of available product barcode report documents.</summary>
    public ObservableCollection<SimpleMenuItem> ProductBarcodeReportDocumentMenuItems { get; private set; } = [];
    /// <summary>
    /// Gets or sets the selected product barcode report document.
    /// </summary>
    public SimpleMenuItem? SelectedProductBarcodeReportDocument
    {
        get => selectedProductBarcodeReportDocument;
        set
        {
            SetProperty(ref selectedProductBarcodeReportDocument, value);
            OnPropertyChanged(nameof(SelectedProductBarcodeReportDocument));

            if (IsInitialized)
            {
                PrintProductBarcodeCommand.Execute(value?.Key);
            }
        }
    }
    /// <summary>Gets the collection of available product shelf label report documents.</summary>
    public ObservableCollection<SimpleMenuItem> ProductShelfLabelReportDocumentMenuItems { get; private set; } = [];
    /// <summary>
    /// Gets or sets the selected product shelf label report document.
    /// </summary>
    public SimpleMenuItem? SelectedProductShelfLabelReportDocument
    {
        get => selectedProductShelfLabelReportDocument;
        set
        {
            SetProperty(ref selectedProductShelfLabelReportDocument, value);
            OnPropertyChanged(nameof(SelectedProductShelfLabelReportDocument));

            if (IsInitialized)
            {
                PrintProductShelfLabelCommand.Execute(value?.Key);
            }
        }
    }

    /// <summary>
    /// Initializes a new instance of the view model.
    /// Sets up commands, list dialog options, search configuration, sorting, and data reading delegates.
    /// </summary>
    /// <param name="dataService">The product application service.</param>
    public ListOfProductViewModel(IProductAppService dataService) : base(dataService)
    {
        ProductTransactionListCommand = new AsyncCommand(OnProductTransactionListCommand);
        ProductFileListCommand = new AsyncCommand(OnProductFileListCommand);
        PrintProductBarcodeCommand = new AsyncCommand<string>(OnPrintProductBarcodeCommand, CanPrintProductBarcodeCommand);
        PrintProductShelfLabelCommand = new AsyncCommand<string>(OnPrintProductShelfLabelCommand, CanPrintProductShelfLabelCommand);

        ListTitleResourceKey = "Product_ListTitle";
        AddViewName = "AddOrEditProduct";
        EditViewName = "AddOrEditProduct";
        DuplicateViewName = "AddOrEditProduct";

        // Window size
        ListDialogOptions = new DialogOptions { Size = DialogSize.Maximized, Height = 470, Width = 1080 };

        // Quick search entity properties
        EntityQuickFilterFields =
        [
            nameof(ProductDto.ProductName),
            nameof(ProductDto.ShortName),
            nameof(ProductDto.ProductStatu),
            nameof(ProductDto.ProductCode),
            nameof(ProductDto.ProductGroupName),
            nameof(ProductDto.ProductBrandName),
            nameof(ProductDto.SpecialCode1),
            nameof(ProductDto.SpecialCode2)
        ];

        // Quick search dto properties
        ModelQuickFilterFields = [];

        // Search sort settings
        EntityDefaultSorting = [new SortDescriptor(nameof(ProductDto.ProductName), ListSortDirection.Ascending)];

        // List data read function
        ReadDataMethod = async dataSourceRequest =>
        {
            DataSourceResult result;
            if ((await dataService.GetDetailListAsync(dataSourceRequest)).TryEnsureSuccess(out result))
            {
                return result;
            }
            return null;
        };
    }

    /// <summary>
    /// Determines whether the product barcode print command can execute.
    /// </summary>
    /// <param name="arg">The command parameter (unused).</param>
    /// <returns>True if a record is selected and has a valid barcode number; otherwise, false.</returns>
    private bool CanPrintProductBarcodeCommand(string arg)
    {
        return SelectedRecord is not null && !string.IsNullOrWhiteSpace(SelectedRecord.BarcodeNumber);
    }

    /// <summary>
    /// Determines whether the product shelf label print command can execute.
    /// </summary>
    /// <param name="arg">The command parameter (unused).</param>
    /// <returns>True if a record is selected; otherwise, false.</returns>
    private bool CanPrintProductShelfLabelCommand(string arg)
    {
        return SelectedRecord is not null;
    }
    /// <summary>
    /// Initializes the view model asynchronously.
    /// Loads the available barcode and shelf label report templates and selects the defaults.
    /// </summary>
    /// <returns>A task representing the asynchronous initialization operation.</returns>
    public override async Task InitializeAsync()
    {
        // Initialize report template fileGroup
        FileGroupReportDto? fileGroup = await FileMetadataCache.GetGroupAsync("ReportTemplates");
        reportTemplatesFileGroupId = fileGroup?.Id;

        if (fileGroup?.Id is not null)
        {
            SimpleMenuItem? defaultProductBarcodeDocument;
            SimpleMenuItem? defaultProductShelfLabelDocument;

            // Load product barcode
            List<IFileDto>? files = await FileMetadataCache.GetFilesAsync(fileGroup.Id);
            ProductBarcodeReportDocumentMenuItems = AppCommands.PrepareMenuItems(files?.Where(w => w.FileName.StartsWith("ProductBarcode") && w.FileName.EndsWith($"_{ApplicationSettings.CultureName}") && w.FileGroupId == fileGroup.Id && w.IsActive).ToList() ?? []);
            OnPropertyChanged(nameof(ProductBarcodeReportDocumentMenuItems));
            SelectedProductBarcodeReportDocument = ProductBarcodeReportDocumentMenuItems.FirstOrDefault();

            string? defaultName = userSettingsManager.GetObject("ProductSettingsModel", new ProductSettingsModel())?.DefaultProductBarcodeDocumentName;
            defaultProductBarcodeDocument = ProductBarcodeReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultName);
            if (defaultProductBarcodeDocument is not null)
            {
                SelectedProductBarcodeReportDocument = defaultProductBarcodeDocument;
            }

            // Load product shelf label
            ProductShelfLabelReportDocumentMenuItems = AppCommands.PrepareMenuItems(files?.Where(w => w.FileName.StartsWith("ProductShelfLabel") && w.FileName.EndsWith($"_{ApplicationSettings.CultureName}") && w.FileGroupId == fileGroup.Id && w.IsActive).ToList() ?? []);
            OnPropertyChanged(nameof(ProductShelfLabelReportDocumentMenuItems));
            SelectedProductShelfLabelReportDocument = ProductShelfLabelReportDocumentMenuItems.FirstOrDefault();

            string? defaultShelfLabelName = userSettingsManager.GetObject("ProductSettingsModel", new ProductSettingsModel())?.DefaultProductShelfLabelDocumentName;
            defaultProductShelfLabelDocument = ProductShelfLabelReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultShelfLabelName);
            if (defaultProductShelfLabelDocument is not null)
            {
                SelectedProductShelfLabelReportDocument = defaultProductShelfLabelDocument;
            }
        }

        IsInitialized = true;
    }

    /// <summary>
    /// Gets the product validator instance.
    /// </summary>
    private ProductValidator productValidator
    {
        get { return new ProductValidator(); }
    }


    protected override async Task InitializeItemsAsync(IEnumerable<ProductDto> items)
    {
        if (userSettingsManager
            .GetObject("LayoutSettings", new LayoutSettingsModel())?
            .ValidateListInlineEditing == true)
        {
            bool? w = ApplicationSettings?.GetPropertyValue<bool?>(nameof(ProductOptionsModel.Product_RequireCode));
            bool requireProductCode = w.GetValueOrDefault();

            w = ApplicationSettings?.GetPropertyValue<bool?>(nameof(ProductOptionsModel.Product_ValidateCodeUniqueness));
            bool validateProductCodeUniqueness = w.GetValueOrDefault();

            foreach (ProductDto item in items)
            {
                item.SetIsDirty(false);
                item.SetIsDirtyActive(true);
                await item.InitializeAsync();

                ValidatorService<ProductDto> validatorService = (ValidatorService<ProductDto>)item.ValidatorService;

                validatorService.Validator.RuleFor(x => x)
                    .MustAsync((m, cancellation) =>
                    {
                        return productValidator.IsBarcodeNumberUniqueCached(m.BarcodeNumber, m.Id);
                    })
                    .WithMessage(L["Product_BarcodeNumber_UniqueValidation"]);

                if (requireProductCode)
                {
                    validatorService.Validator.RuleFor(x => x.ProductCode)
                                  .NotEmpty()
                                  .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["ProductCode"]));
                }

                if (requireProductCode && validateProductCodeUniqueness)
                {
                    validatorService.Validator.RuleFor(x => x)
                        .MustAsync((m, cancellation) =>
                        {
                            return productValidator.IsProductCodeUniqueCached(m.ProductCode, m.Id);
                        })
                        .WithMessage(L["Product_ProductCode_UniqueValidation"]);
                }

                validatorService.Validator.RuleFor(x => x)
                    .MustAsync((m, cancellation) =>
                    {
                        return productValidator.IsProductNameUniqueCached(m.ProductName, m.Id);
                    })
                    .WithMessage(L["Product_ProductName_UniqueValidation"]);

                await item.ValidateAsync();
            }
        }
        else
        {
            foreach (ProductDto item in items)
            {
                item.SetIsDirty(false);
                item.SetIsDirtyActive(true);
            }
        }
    }

    protected override async Task OnModelFilter(List<ProductDto> items)
    {
        foreach (ProductDto item in items)
        {
            // Fix double quotes and apostrophes
            item.ProductName = item.ProductName.Replace('\x1F', 'ʻ').Replace('\x1E', 'ʺ');
            item.ShortName = item.ShortName?.Replace('\x1F', 'ʻ').Replace('\x1E', 'ʺ');
        }

        await base.OnModelFilter(items);
    }

    /// <summary>
    /// Handles the product file list command to display product file management view.
    /// </summary>
    /// <returns>A task representing the asynchronous operation.</returns>
    private async Task OnProductFileListCommand()
    {
        if (SelectedRecord is null)
        {
            OnNotify(L["SelectRecordForFilesMessage"], MessageTypes.Warning);
            return;
        }

        void OpenListFile(dynamic options)
        {
            options.ReferenceId = SelectedRecord.Id;
            options.ReferenceTable = "Products";
        }
        await AppCommands.ShowListView("ListOfFile", OpenListFile);
    }

    /// <summary>
    /// Handles the product shelf label print command by retrieving the selected report template and sending it to the printer.
    /// </summary>
    /// <param name="reportName">The name of the report template to use for printing.</param>
    /// <returns>A task representing the asynchronous operation.</returns>
    private async Task OnPrintProductShelfLabelCommand(string reportName)
    {
        if (SelectedRecord is null)
        {
            OnNotify(L["SelectRecordForReportMessage"], MessageTypes.Warning);
            return;
        }

        if (string.IsNullOrEmpty(reportName))
        {
            reportName = SelectedProductShelfLabelReportDocument?.Key!;
        }

        // Retrieve the report template from the file repository
        IFileAppService fileAppService = HostManager.GetRequiredService<IFileAppService>();
        var reportTemplateResponse = await fileAppService.FirstOrDefaultAsync(f => f.FileName == reportName.TrimStart('_') &&
                                                                                   f.FileExtension == ".repx" &&
                                                                                   f.FileGroupId == reportTemplatesFileGroupId);
        reportTemplateResponse.TryGetData(out FileDto? reportTemplateFile);

        if (reportTemplateFile?.FileContent is null || reportTemplateFile.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        ProductSettingsModel? productSettings = userSettingsManager.GetObject("ProductSettings", new ProductSettingsModel());

        // Send the product shelf label to the printer
        await AppCommands.PrintReport(reportTemplateFile.FileContent, Report_DataSourceCreating, SelectedProductShelfLabelReportDocument!.CommandParameter.Equals("Preview"), productSettings.DefaultProductShelfLabelPrinterName, productSettings.NumberOfProductShelfLabelCopiesToPrint);

        async Task Report_DataSourceCreating(IEnumerable<ObjectDataSource> odses)
        {
            List<ProductDetailInfo> items = ReportDataUtils.CreateProductDetailInfo(ApplicationSettings, SelectedRecord);

            // Search for any object data source linked to the Product Detail view
            foreach (ObjectDataSource ods in odses)
            {
                if (ods.DataSource is Type dataSourceType && dataSourceType == typeof(ProductDetailInfo))
                {
                    // Clear the constructor if it exists to force the report to use the raw data directly
                    ods.Constructor = null;
                    ods.DataSource = items;
                }
            }

            await Task.CompletedTask;
        }
    }

    /// <summary>
    /// Handles the product barcode print command by retrieving the selected report template and sending it to the printer.
    /// </summary>
    /// <param name="reportName">The name of the report template to use for printing.</param>
    /// <returns>A task representing the asynchronous operation.</returns>
    private async Task OnPrintProductBarcodeCommand(string reportName)
    {
        if (SelectedRecord is null)
        {
            OnNotify(L["SelectRecordForReportMessage"], MessageTypes.Warning);
            return;
        }

        if (string.IsNullOrEmpty(reportName))
        {
            reportName = SelectedProductBarcodeReportDocument?.Key!;
        }

        // Retrieve the report template from the file repository
        IFileAppService fileAppService = HostManager.GetRequiredService<IFileAppService>();
        var reportTemplateResponse = await fileAppService.FirstOrDefaultAsync(f => f.FileName == reportName.TrimStart('_') &&
                                                                                   f.FileExtension == ".repx" &&
                                                                                   f.FileGroupId == reportTemplatesFileGroupId);

        reportTemplateResponse.TryGetData(out FileDto? reportTemplateFile);

        if (reportTemplateFile?.FileContent is null || reportTemplateFile.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        ProductSettingsModel? productSettings = userSettingsManager.GetObject("ProductSettings", new ProductSettingsModel());

        // Send the product barcode to the printer
        await AppCommands.PrintReport(reportTemplateFile.FileContent, Report_DataSourceCreating, SelectedProductBarcodeReportDocument!.CommandParameter.Equals("Preview"), productSettings.DefaultProductBarcodePrinterName, productSettings.NumberOfProductBarcodeCopiesToPrint);

        async Task Report_DataSourceCreating(IEnumerable<ObjectDataSource> odses)
        {
            List<ProductDetailInfo> items = ReportDataUtils.CreateProductDetailInfo(ApplicationSettings, SelectedRecord);

            // Search for any object data source linked to the Product Detail view
            foreach (ObjectDataSource ods in odses)
            {
                if (ods.DataSource is Type dataSourceType && dataSourceType == typeof(ProductDetailInfo))
                {
                    // Clear the constructor if it exists to force the report to use the raw data directly
                    ods.Constructor = null;
                    ods.DataSource = items;
                }
            }

            await Task.CompletedTask;
        }
    }

    /// <summary>
    /// Handles the product transaction list command to display product transaction history.
    /// </summary>
    /// <returns>A task representing the asynchronous operation.</returns>
    private async Task OnProductTransactionListCommand()
    {
        if (SelectedRecord is null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        void OpenProductTransaction(ListOfProductTransactionViewModel options)
        {
            options.DateRangeFilter.FilterType = Obmerio.Wpf.Common.DateRangeFilterType.All;
            options.ProductId = SelectedRecord.Id;
        }
        await AppCommands.ShowListView<ListOfProductTransactionViewModel>("ListOfProductTransaction", OpenProductTransaction);
    }
}
