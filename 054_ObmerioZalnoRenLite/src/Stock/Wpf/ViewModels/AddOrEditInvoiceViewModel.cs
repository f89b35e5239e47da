/*
 * Drives the invoice add, edit and duplicate dialog: it loads an Invoice entity into an
 * AddOrEditInvoiceDto with a list of detail rows, keeps the totals and the cash, card and
 * on-credit split in step as rows change, and maps the rows back onto the entity before saving.
 * Rows come from the grid, from barcode scans and from product dialogs, and each one is wired to
 * the same two handlers: one recalculates totals and the other fills in product data. Products and
 * customers are looked up in the shared DynamicCache lists rather than queried per row.
 * InitializeAsync must finish before a report selection opens a preview, because the
 * SelectedReportDocument setter checks IsInitialized. Report templates are read from the file
 * store and shown through AppCommands with their data sources replaced.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.Xpf;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Stock.Domain.ReportModels;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Wpf.Common;
using Obmerio.Wpf.Controls.KeyboardControl;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System.Collections.ObjectModel;
using Obmerio.ZalnoRen.Lite.Core.Settings;
using Obmerio.ZalnoRen.Lite.Stock.Wpf.Validators;
using System.Linq;
using System.Windows.Input;


namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.ViewModels;

public class AddOrEditInvoiceViewModel : AddOrEditViewModel<Invoice, int, AddOrEditInvoiceDto, IInvoiceDataService>
{
    /// <summary>
    /// Row focused in the detail grid; setting it through SelectedRecord also rebuilds the price
    /// menu for that row's product.
    /// </summary>
    AddOrEditInvoiceDetailDto selectedRecord;
    SimpleMenuItem selectedReportDocument;
    private string barcodeText;
    /// <summary>
    /// These service properties resolve from HostManager on every access instead of caching the
    /// instance.
    /// </summary>
    private IFileGroupDataService fileGroupDataService => HostManager.GetRequiredService<IFileGroupDataService>();
    private IAdjustmentDataService adjustmentDataService => HostManager.GetRequiredService<IAdjustmentDataService>();
    private IFileDataService fileDataService => HostManager.GetRequiredService<IFileDataService>();
    private ICustomerDataService customerDataService => HostManager.GetRequiredService<ICustomerDataService>();

    /// <summary>
    /// File group ids found in InitializeAsync; they stay null when no group of that type exists.
    /// </summary>
    private int? productsFileGroupId = null;
    private int? reportTemplatesFileGroup = null;

    public ICustomerSearchViewModel CustomerSearchViewModel { get; }

    public IAsyncCommand RemoveSelectedRowCommand { get; }

    public IAsyncCommand AddRowCommand { get; }
    public DynamicCache DataCache => DynamicCache.Instance;
    public IAsyncCommand ProductDetailsCommand { get; }
    public IAsyncCommand EditProductCommand { get; }
    public IAsyncCommand DublicateProductCommand { get; }
    public IAsyncCommand NewProductCommand { get; }

    public IAsyncCommand AddProductCommand { get; }

    public IAsyncCommand PrintBarcodeSelectedRowCommand { get; }

    public IAsyncCommand ProductTransactionListCommand { get; }
    public IAsyncCommand PrintInvoiceCommand { get; }

    public AsyncCommand<InitNewRowArgs> InitNewRowCommand { get; }

    public AsyncCommand<NewRowArgs> AddingNewRowCommand { get; }
    public AsyncCommand<ValidateRowDeletionArgs> DeleteSelected { get; }

    public AddOrEditInvoiceViewModel(IInvoiceDataService dataService)
        : base(dataService)
    {
        AddNewTitleResourceKey = "Invoice_AddNewTitle";
        EditTitleResourceKey = "Invoice_EditTitle";
        DublicateTitleResourceKey = "Invoice_DublicateTitle";
        // Edit and create both open a maximized dialog; the height and width are the sizes passed
        // alongside it.
        EditDialogOptions = new DialogOptions { Size = DialogSize.Maximized, Height = 740, Width = 1024 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.Maximized, Height = 740, Width = 1024 };
        AddRowCommand = new AsyncCommand(OnAddRow);
        RemoveSelectedRowCommand = new AsyncCommand(OnRemoveSelectedRow);
        ProductDetailsCommand = new AsyncCommand(OnProductDetails);
        EditProductCommand = new AsyncCommand<int>(OnEditProduct);
        DublicateProductCommand = new AsyncCommand<int>(OnDublicateProduct);
        NewProductCommand = new AsyncCommand(OnNewProduct);
        AddProductCommand = new AsyncCommand<string>(OnAddProduct);
        DeleteSelected = new AsyncCommand<ValidateRowDeletionArgs>(OnDeleteSelected);
        ProductTransactionListCommand = new AsyncCommand(OnProductTransactionListCommand);
        PrintBarcodeSelectedRowCommand = new AsyncCommand(OnPrintBarcodeSelectedRowCommand, CanPrintBarcodeSelectedRowCommand);
        PrintInvoiceCommand = new AsyncCommand<string>(OnPrintInvoiceCommand, CanPrintInvoiceCommand);
        InitNewRowCommand = new AsyncCommand<InitNewRowArgs>(OnInitNewRowCommand);
        AddingNewRowCommand = new AsyncCommand<NewRowArgs>(OnAddingNewRowCommand);

        CustomerSearchViewModel = HostManager.GetRequiredService<ICustomerSearchViewModel>();
        // The search control returns its pick as an object, so the Id is read dynamically and
        // stored as the invoice's CustomerId.
        CustomerSearchViewModel.AfterComplete = (async customerDto =>
        {
            Model.CustomerId = ((dynamic)customerDto).Id;
            await Task.CompletedTask;
        });
        ShowSaveAndExitButton = true;
        ShowSaveButton = true;
    }

    public override async Task InitializeAsync()
    {
        // Each file group is found by its GroupType text, and only its Id is kept for the template
        // queries below.
        var productsFileGroup = await fileGroupDataService.FirstOrDefaultAsync(w => w.GroupType == "ProductImages");
        productsFileGroup.TryGetData(out FileGroupEntity pf);
        productsFileGroupId = pf?.Id;

        var reportTemplatesFileGroupResult = await fileGroupDataService.FirstOrDefaultAsync(w => w.GroupType == "ReportTemplates");
        reportTemplatesFileGroupResult.TryGetData(out FileGroupEntity reportTemplatesFileGroup);
        this.reportTemplatesFileGroup = reportTemplatesFileGroup?.Id;

        (Model.ValidatorService as ValidatorService<AddOrEditInvoiceDto>).Validator
            .RuleFor(x => x)
            .MustAsync(async (m, cancellation) => await invoiceValidator.IsZeroBalanceAsync(m))
            .WithMessage(L["InvoiceBalanceInconsistent"]);

        // Template names must start with "Invoice" and end with "_" plus the current culture name,
        // e.g. with culture "en-US" a file named "Invoice_Standard_en-US" is listed and
        // "Invoice_Standard_de-DE" is not.
        var reportServiceResult = await fileDataService.GetListAsync(w =>
            w.FileName.StartsWith("Invoice")
            && w.FileName.EndsWith(String.Format("_{0}", ApplicationSettings.CultureName))
            && w.FileGroupId == reportTemplatesFileGroup.Id);

        reportServiceResult.TryGetData(out List<FileEntity> reportFiles);


        // Each menu item keeps the template file name as Key, which OnPrintInvoiceCommand later
        // uses to load that same file, and the title as Header.
        ReportDocumentMenuItems = new ObservableCollection<SimpleMenuItem>(
            reportFiles
                .Select(file => new SimpleMenuItem
                {
                    Key = file.FileName,
                    Header = file.FileTitle,
                    Value = Convert.ToDecimal(file.Id)
                })
        );
        OnPropertyChanged(nameof(ReportDocumentMenuItems));
        // Falls back to the first template. The user's saved default replaces it only when a
        // template with that exact name exists.
        SelectedReportDocument = ReportDocumentMenuItems.FirstOrDefault();

        var invoiceSettings = userSettingsManager.GetObject<InvoiceSettings>("InvoiceSettings", new InvoiceSettings());
        var defaultInvoiceDocumentName = invoiceSettings?.DefaultInvoiceDocumentName;
        var defaultInvoiceDocument = ReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultInvoiceDocumentName);
        if (defaultInvoiceDocument != null)
        {
            SelectedReportDocument = defaultInvoiceDocument;
        }


        // Set last so that the SelectedReportDocument assignments above do not open a report
        // preview while the view is still loading.
        IsInitialized = true;
    }

    /// <summary>
    /// Picks the price a new row starts with: BuyPrice for stock-input receipt types, Price1 for
    /// everything else, and null when there is no product.
    /// </summary>
    private decimal? GetDefaultUnitPrice(ProductDto product)
    {
        if (product == null)
        {
            return null;
        }

        if (IsStockInput)
        {
            return product.BuyPrice;
        }

        return product.Price1;
    }

    /// <summary>
    /// True for purchase, sales-return and temporary purchase receipts, compared
    /// case-insensitively. A null Model or ReceiptType gives false.
    /// </summary>
    public bool IsStockInput => string.Equals(Model?.ReceiptType, "PurchaseInvoice", StringComparison.OrdinalIgnoreCase)
                               || string.Equals(Model?.ReceiptType, "SalesReturnInvoice", StringComparison.OrdinalIgnoreCase)
                               || string.Equals(Model?.ReceiptType, "TemporaryPurchaseInvoice", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Builds a new InvoiceValidator on every access, so no validator state carries over between
    /// checks.
    /// </summary>
    InvoiceValidator invoiceValidator => new InvoiceValidator();

    /// <summary>
    /// Ignores the grid's deletion arguments and removes the focused row. The totals handler is
    /// then called directly, since removing a row raises no property change on the row itself.
    /// </summary>
    private async Task OnDeleteSelected(ValidateRowDeletionArgs args)
    {

        Model.InvoiceDetails.Remove(SelectedRecord);
        Model.NotifyInvoiceDetailsChanged();
        AddOrEditInvoiceDetailDto_PropertyChanged(SelectedRecord, new System.ComponentModel.PropertyChangedEventArgs("GrandTotal"));
        await Task.CompletedTask;
    }
    private async Task OnAddRow()
    {
        // The row is initialized before it goes into the collection, so the grid never shows an
        // uninitialized detail.
        var newRow = new AddOrEditInvoiceDetailDto();
        await newRow.InitializeAsync();
        Model.InvoiceDetails.Add(newRow);
        await Task.CompletedTask;
    }

    private async Task OnRemoveSelectedRow()
    {
        // Without a focused row nothing is removed and the user gets a warning.
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForRemoveMessage"], MessageTypes.Warning);
            return;
        }
        Model.InvoiceDetails.Remove(SelectedRecord);
        Model.NotifyInvoiceDetailsChanged();
        AddOrEditInvoiceDetailDto_PropertyChanged(SelectedRecord, new System.ComponentModel.PropertyChangedEventArgs("GrandTotal"));
        await Task.CompletedTask;

    }
    /// <summary>
    /// Gives the grid a fresh detail DTO when it asks for a new row item and has none. Setup and
    /// event wiring happen later in OnInitNewRowCommand.
    /// </summary>
    private async Task OnAddingNewRowCommand(NewRowArgs args)
    {
        if (args == null)
            return;

        if (args.Item == null)
        {
            args.Item = new AddOrEditInvoiceDetailDto();
        }
    }


    private async Task OnInitNewRowCommand(InitNewRowArgs args)
    {
        if (args == null || args.Item == null)
            return;


        // Grid-added rows get the same setup as loaded rows: initialized, dirty flag cleared
        // before tracking starts so the defaults do not count as edits, then wired to product
        // lookup and total recalculation.
        if (args.Item is AddOrEditInvoiceDetailDto model)
        {
            await model.InitializeAsync();

            model.SetIsDirty(false);
            model.SetIsDirtyActive(true);
            model.ProductChanged += async (s, e) => await Model_ItemProductChanged(s, e);
            model.PropertyChanged += AddOrEditInvoiceDetailDto_PropertyChanged;
        }
    }

    /// <summary>
    /// Recomputes every header total from all detail rows on any row change, whatever the sender or
    /// property name, which is why callers can invoke it directly. The invoice-level Discount is
    /// taken off only the grand total; for example, row totals 80 and 40 with Discount 20 give
    /// GrandTotal 100.
    /// </summary>
    private void AddOrEditInvoiceDetailDto_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        this.Model.RowDiscount = Model.InvoiceDetails.Sum(s => s.DiscountAmount);
        this.Model.Total = Model.InvoiceDetails.Sum(s => s.SubTotal);
        this.Model.Tax = Model.InvoiceDetails.Sum(s => s.VatAmount);
        this.Model.GrandTotal = Model.InvoiceDetails.Sum(s => s.Total) - Model.Discount;
        // For a single payment type the whole grand total goes to that method and the other two
        // are zeroed.
        if (Model.PaymentType == "Cash")
        {
            this.Model.Cash = this.Model.GrandTotal;
            this.Model.CreditCard = 0;
            this.Model.OnCredit = 0;
        }
        else if (Model.PaymentType == "CreditCard")
        {
            this.Model.Cash = 0;
            this.Model.CreditCard = this.Model.GrandTotal;
            this.Model.OnCredit = 0;
        }
        else if (Model.PaymentType == "OnCredit")
        {
            this.Model.Cash = 0;
            this.Model.CreditCard = 0;
            this.Model.OnCredit = this.Model.GrandTotal;
        }
        else if (Model.PaymentType == "Mixed")
        {
            if (IsNew)
                this.Model.Cash = this.Model.GrandTotal;
            if (IsNew)
                this.Model.CreditCard = 0;
            this.Model.OnCredit = this.Model.GrandTotal - this.Model.Cash - this.Model.CreditCard;
        }
        // Invalidate re-runs the model's validation, which includes the balance rule added in
        // InitializeAsync.
        Model.Invalidate();
    }



    /// <summary>
    /// Runs before the entity is stored and stops the save by throwing ValidationException. The
    /// checks run in order: document number uniqueness, invoice number uniqueness, at least one row
    /// and a positive grand total, and no product on two rows.
    /// </summary>
    protected override async Task OnBeforeSave(Invoice entity)
    {
        // Each uniqueness check runs only when the validator says it is enabled, and it is scoped
        // to the receipt type and excludes this invoice's own Id.
        if (await invoiceValidator.ShouldValidateInvoiceDocumentNumberUniquenessAsync())
        {
            var isUnique = await invoiceValidator.IsDocumentNumberUnique(
                Model.ReceiptType,
                Model.DocumentNumber,
                Model.Id);

            if (!isUnique)
            {
                throw new ValidationException(L["DocumentNumberMustBeUniqueForType"]);
            }
        }
        if (await invoiceValidator.ShouldValidateInvoiceInvoiceNumberUniquenessAsync())
        {
            var isUnique = await invoiceValidator.IsInvoiceNumberUnique(
                Model.ReceiptType,
                Model.InvoiceNumber,
                Model.Id);

            if (!isUnique)
            {
                throw new ValidationException(L["InvoiceNumberMustBeUniqueForType"]);
            }
        }


        // A null GrandTotal counts as zero, so an invoice whose total was never computed is
        // rejected.
        if (Model.InvoiceDetails == null || !Model.InvoiceDetails.Any() || (Model.GrandTotal ?? 0) <= 0)
        {
            throw new ValidationException(L["Invoice_TotalCannotBeZero"]);
        }
        // Rows without a product are left out of the duplicate check. For example, products 5, 7
        // and 5 form a group for 5 with two rows, so the save is refused.
        var duplicateProductIds = Model.InvoiceDetails
            .Where(w => w.ProductId != null)
            .GroupBy(w => w.ProductId.Value)
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .ToList();

        if (duplicateProductIds.Count > 0)
        {
            throw new ValidationException(L["Invoice_DetailProductAlreadyAdded"]);
        }


        // Every detail DTO, including rows with no product, is mapped onto a new InvoiceDetail and
        // appended to the entity being saved.
        foreach (var item in Model.InvoiceDetails)
        {
            var invoice = item.ModelToEntity(new InvoiceDetail());
            entity.InvoiceDetails.Add(invoice);
        }
    }

    /// <summary>
    /// Printing needs a customer, at least one row and no unsaved changes, so the preview always
    /// shows the data as it was last saved.
    /// </summary>
    private bool CanPrintInvoiceCommand(string invoiceType)
    {
        return Model.Customer != null
            && Model.InvoiceDetails != null
            && Model.InvoiceDetails.Any() && !Model.IsDirty;
    }
    /// <summary>
    /// Enabled only when the focused row has a product with a non-empty barcode number.
    /// </summary>
    private bool CanPrintBarcodeSelectedRowCommand()
    {
        return SelectedRecord != null && SelectedRecord.Product != null && !string.IsNullOrEmpty(SelectedRecord.Product.BarcodeNumber);
    }

    private async Task OnPrintBarcodeSelectedRowCommand()
    {
        // The barcode template is looked up by the fixed name "ProductBarcode" with a .repx
        // extension in the report template group.
        var reportResult = await fileDataService.FirstOrDefaultAsync(f => f.FileName == "ProductBarcode"
                  && f.FileExtension == ".repx" && f.FileGroupId == reportTemplatesFileGroup);

        if (reportResult.TryGetData(out FileEntity template))
        {
            // A missing template, or one found but with empty content, gives the same warning and
            // no preview.
            if (template == null || template.FileContent == null || template.FileContent.Length == 0)
            {
                OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
                return;
            }

            await AppCommands.ShowReportPreview(template.FileContent, odses =>
            {
                foreach (var ods in odses)
                {
                    // Only data sources declared as the ProductDetailInfo type are replaced.
                    // Clearing Constructor makes the report use the ready-built object instead of
                    // creating one itself.
                    if (ods.DataSource is Type type && type == typeof(ProductDetailInfo))
                    {
                        ods.Constructor = null;
                        ods.DataSource = ReportDataUtils.CreateProductDetailInfo(ApplicationSettings, SelectedRecord);
                    }
                }
                return Task.CompletedTask;
            }, false);
        }
    }

    public ObservableCollection<SimpleMenuItem> ReportDocumentMenuItems { set; get; }

    /// <summary>
    /// Picking a different document after initialization sends its key to PrintInvoiceCommand, so
    /// choosing an entry in the menu opens that report right away.
    /// </summary>
    public SimpleMenuItem SelectedReportDocument
    {
        get => selectedReportDocument;
        set
        {
            SetProperty(ref selectedReportDocument, value);
            OnPropertyChanged(nameof(SelectedReportDocument));
            if (IsInitialized)
            {
                PrintInvoiceCommand.Execute(selectedReportDocument?.Key);
            }
        }
    }

    /// <summary>
    /// An empty or null key falls back to the currently selected document's key.
    /// </summary>
    private async Task OnPrintInvoiceCommand(string invoiceType)
    {
        if (string.IsNullOrEmpty(invoiceType))
        {
            invoiceType = SelectedReportDocument.Key;
        }

        var reportResult = await fileDataService.FirstOrDefaultAsync(f => f.FileName == invoiceType
                  && f.FileExtension == ".repx" && f.FileGroupId == reportTemplatesFileGroup);

        if (reportResult.TryGetData(out FileEntity template))
        {
            if (template == null || template.FileContent == null || template.FileContent.Length == 0)
            {
                OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
                return;
            }

            await AppCommands.ShowReportPreview(template.FileContent, async odses =>
            {
                // The invoice data needs the adjustment record for the current application
                // settings Id. When it cannot be read, the callback returns and the data sources
                // stay as the template defines them.
                var adjustmentResult = await adjustmentDataService.GetByIdAsync(ApplicationSettings.Id.Value);
                if (!adjustmentResult.TryGetData(out AdjustmentEntity adjustment))
                {
                    return;
                }

                // InvoiceInfo için DataSource güncelle
                foreach (var ods in odses)
                {
                    // Every data source declared as InvoiceInfo gets the same built invoice data,
                    // which comes from the current model, the current user and the adjustment.
                    if (ods.DataSource is Type type && type == typeof(InvoiceInfo))
                    {
                        ods.Constructor = null;
                        ods.DataSource = await ReportDataUtils.CreateInvoicesInfo(ApplicationSettings, CurrentUser, Model, adjustment);
                    }
                }
                await Task.CompletedTask;
            }, false);
        }

    }

    /// <summary>
    /// Text bound to the barcode input. OnAddProduct clears it after a product is matched and
    /// leaves it as typed when no product is found.
    /// </summary>
    public string BarcodeText
    {
        get => barcodeText;
        set
        {
            SetProperty(ref barcodeText, value);
        }
    }
    /// <summary>
    /// Grid row handle focused when a product dialog was opened, read by SetInvoiceProducts when
    /// the dialog hands back its product.
    /// </summary>
    int? lastRowHandle;
    /// <summary>
    /// Adds one unit of the scanned product. An empty barcode does nothing. A product already on a
    /// row has that row's Quantity raised by one; otherwise a new row is added with the product and
    /// its default price.
    /// </summary>
    private async Task OnAddProduct(string arg)
    {
        int addQuantity = 1;
        if (string.IsNullOrEmpty(arg))
            return;
        var products = DataCache.Get<List<ProductDto>>("Products");
        var product = products.FirstOrDefault(w => w.BarcodeNumber == arg);
        if (product == null)
        {
            // Additional barcodes are searched only when the application setting is true. The
            // field is split on spaces and matched exactly, so "111 222" matches a scan of "222"
            // but not "22".
            if (ApplicationSettings?.GetPropertyValue<bool?>("AllowAdditionalBarcodeNumbers") == true)
            {
                product = products.FirstOrDefault(w =>
                    !string.IsNullOrWhiteSpace(w.AdditionalBarcodeNumbers) &&
                    w.AdditionalBarcodeNumbers.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Contains(arg, StringComparer.Ordinal));
            }
        }
        if (product != null)
        {
            var existingItem = Model.InvoiceDetails.FirstOrDefault(w => w.ProductId == product.Id);
            if (existingItem != null)
            {
                existingItem.Quantity += addQuantity;
                BarcodeText = string.Empty;
            }
            else
            {
                var newRow = new AddOrEditInvoiceDetailDto();
                await newRow.InitializeAsync();
                // The row joins the collection before its product and price are set.
                Model.InvoiceDetails.Add(newRow);
                newRow.ProductId = product.Id;
                newRow.UnitPrice = GetDefaultUnitPrice(product);
                BarcodeText = string.Empty;

            }

        }
        else
        {
            OnNotify(L["ProductNotFoundByBarcodeMessage"], MessageTypes.Warning);
        }


    }

    /// <summary>
    /// Changing the focused row rebuilds the price menu for its product, or clears it when there is
    /// none.
    /// </summary>
    public AddOrEditInvoiceDetailDto SelectedRecord
    {
        get => selectedRecord;
        set
        {
            SetProperty(ref selectedRecord, value);
            SetPriceMenu(selectedRecord?.Product);
        }
    }

    /// <summary>
    /// Builds the DTO rows from a loaded entity. Customer and products come from the cached lists,
    /// so an id missing from the cache leaves that reference null.
    /// </summary>
    public override async Task OnAfterSetModel(Invoice entity)
    {
        var customer = DataCache.Get<List<ListOfCustomerDto>>("Customers").FirstOrDefault(w => w.Id == entity.CustomerId);
        Model.Customer = customer;

        var invoiceDetails = new List<AddOrEditInvoiceDetailDto>();

        foreach (var detailEntity in entity.InvoiceDetails)
        {
            var detailDto = new AddOrEditInvoiceDetailDto();
            // Each detail is initialized before the entity values are copied in, so
            // InitializeAsync defaults cannot overwrite the loaded data.
            await detailDto.InitializeAsync();
            invoiceDetails.Add(detailDto);
            detailEntity.EntityToModel(detailDto);
            var product = DataCache.Get<List<ProductDto>>("Products")
                .FirstOrDefault(w => w.Id == detailEntity.ProductId);
            detailDto.Product = product;
        }

        // The collection is replaced in one step and its change is announced once, rather than per
        // row.
        Model.InvoiceDetails = new ObservableCollection<AddOrEditInvoiceDetailDto>(invoiceDetails);
        Model.NotifyInvoiceDetailsChanged();

        foreach (var item in Model.InvoiceDetails)
        {
            item.ProductChanged += async (s, e) => await Model_ItemProductChanged(s, e);
            item.PropertyChanged += AddOrEditInvoiceDetailDto_PropertyChanged;
            // Handlers are attached before the dirty flag is cleared and tracking starts, so a
            // freshly loaded invoice counts as unchanged.
            item.SetIsDirty(false);
            item.SetIsDirtyActive(true);
        }
        SetEvents();
        await base.OnAfterSetModel(entity);
    }

    /// <summary>
    /// Sets up a new or duplicated invoice: dates default to now, the current user is recorded and
    /// all payment amounts start at zero.
    /// </summary>
    public override void OnCreateViewModel()
    {
        if (Model.InvoiceDetails == null)
        {
            Model.InvoiceDetails = new ObservableCollection<AddOrEditInvoiceDetailDto>();
            Model.NotifyInvoiceDetailsChanged();
        }

        Model.TransactionDate = DateTime.Now;
        Model.UserName = CurrentUser.UserName;
        Model.ShipmentDate = DateTime.Now;
        Model.MaturityDate = DateTime.Now;
        Model.Cash = 0;
        Model.CreditCard = 0;
        Model.OnCredit = 0;

        // A duplicate keeps its rows and amounts but clears the document number, customer, remarks
        // and the Id of the invoice and of every row, so the copy carries no identity from its
        // source.
        if (CrudViewMode == CrudViewMode.Dublicate)
        {
            Model.DocumentNumber = "";
            Model.CustomerId = 0;
            Model.ShipmentRemark = "";
            Model.Remark = "";
            Model.Id = 0;

            foreach (var item in Model.InvoiceDetails)
            {
                item.Id = 0;
            }
        }

        // Receipt type, payment type and shipment status come from the user's invoice settings. A
        // blank payment type becomes "Cash" and a blank shipment status becomes "Shipped".
        var invoiceSettings = userSettingsManager.GetObject<InvoiceSettings>("InvoiceSettings", new InvoiceSettings());
        Model.ReceiptType = invoiceSettings?.DefaultReceiptType;
        var paymentType = invoiceSettings?.DefaultPaymentType?.Trim();
        Model.PaymentType = string.IsNullOrWhiteSpace(paymentType) ? "Cash" : paymentType;
        Model.ShipmentStatus = string.IsNullOrWhiteSpace(invoiceSettings?.DefaultShipmentStatus) ? "Shipped" : invoiceSettings.DefaultShipmentStatus;

        // Case ids are chosen in order: the invoice setting when above zero, then the older
        // application setting when above zero, then 1. Cash sets CaseDefinitionId, credit card
        // sets CaseDefinitionId2, and mixed sets both.
        if (string.Equals(Model.PaymentType, "Cash", StringComparison.OrdinalIgnoreCase))
        {
            var cashCaseFromInvoice = TryReadIntSetting("DefaultCashCaseDefinitionId");
            if (cashCaseFromInvoice.HasValue && cashCaseFromInvoice.Value > 0)
            {
                Model.CaseDefinitionId = cashCaseFromInvoice;
            }
            else
            {
                var legacyCash = ApplicationSettings?.GetPropertyValue<int?>("DefaultCaseDefinitionId");
                Model.CaseDefinitionId = legacyCash.HasValue && legacyCash.Value > 0 ? legacyCash : 1;
            }
        }

        if (string.Equals(Model.PaymentType, "CreditCard", StringComparison.OrdinalIgnoreCase))
        {
            var ccCaseFromInvoice = TryReadIntSetting("DefaultCreditCardCaseDefinitionId");
            if (ccCaseFromInvoice.HasValue && ccCaseFromInvoice.Value > 0)
            {
                Model.CaseDefinitionId2 = ccCaseFromInvoice;
            }
            else
            {
                var legacyCc = ApplicationSettings?.GetPropertyValue<int?>("DefaultCaseDefinitionId2");
                Model.CaseDefinitionId2 = legacyCc.HasValue && legacyCc.Value > 0 ? legacyCc : 1;
            }
        }

        if (string.Equals(Model.PaymentType, "OnCredit", StringComparison.OrdinalIgnoreCase))
        {
            // Cari: kasa seçimi gerekmiyor, Model_PaymentTypeChanged ile uyumlu.
            Model.CaseDefinitionId = null;
            Model.CaseDefinitionId2 = null;
        }

        if (string.Equals(Model.PaymentType, "Mixed", StringComparison.OrdinalIgnoreCase))
        {
            var mixedCash = TryReadIntSetting("DefaultCashCaseDefinitionId");
            if (mixedCash.HasValue && mixedCash.Value > 0)
            {
                Model.CaseDefinitionId = mixedCash;
            }
            else
            {
                var legacyMixedCash = ApplicationSettings?.GetPropertyValue<int?>("DefaultCaseDefinitionId");
                Model.CaseDefinitionId = legacyMixedCash.HasValue && legacyMixedCash.Value > 0 ? legacyMixedCash : 1;
            }
            var mixedCc = TryReadIntSetting("DefaultCreditCardCaseDefinitionId");
            if (mixedCc.HasValue && mixedCc.Value > 0)
            {
                Model.CaseDefinitionId2 = mixedCc;
            }
            else
            {
                var legacyMixedCc = ApplicationSettings?.GetPropertyValue<int?>("DefaultCaseDefinitionId2");
                Model.CaseDefinitionId2 = legacyMixedCc.HasValue && legacyMixedCc.Value > 0 ? legacyMixedCc : 1;
            }
        }

        // Event handlers are attached after the defaults above are set.
        SetEvents();

    }

    /// <summary>
    /// Reads the two case keys from the InvoiceSettings object and any other key as a plain int?
    /// user value. Any exception while reading returns null, so callers move on to their fallbacks.
    /// </summary>
    private int? TryReadIntSetting(string key)
    {
        try
        {
            if (string.Equals(key, "DefaultCashCaseDefinitionId", StringComparison.Ordinal))
            {
                return userSettingsManager
                    .GetObject<InvoiceSettings>("InvoiceSettings", new InvoiceSettings())
                    ?.DefaultCashCaseDefinitionId;
            }

            if (string.Equals(key, "DefaultCreditCardCaseDefinitionId", StringComparison.Ordinal))
            {
                return userSettingsManager
                    .GetObject<InvoiceSettings>("InvoiceSettings", new InvoiceSettings())
                    ?.DefaultCreditCardCaseDefinitionId;
            }
            return userSettingsManager.GetValue<int?>(key);
        }
        catch
        {
            return null;
        }
    }
    /// <summary>
    /// Subscribes the view model to the invoice's customer, payment type, receipt type and property
    /// changes. It then announces IsStockInput, since ReceiptType may already have changed before
    /// the subscription.
    /// </summary>
    private void SetEvents()
    {
        Model.CustomerChanged += async (s, e) => await Model_CustomerChangedAsync(s, e);
        Model.PaymentTypeChanged += Model_PaymentTypeChanged;
        Model.ReceiptTypeChanged += Model_ReceiptTypeChanged;
        Model.PropertyChanged += Model_PropertyChanged;
        OnPropertyChanged(nameof(IsStockInput));
    }

    /// <summary>
    /// Editing Cash or CreditCard by hand moves the difference into OnCredit, e.g. GrandTotal 200,
    /// Cash 150, CreditCard 0 gives OnCredit 50. If any of the three is null the result is null.
    /// </summary>
    private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(AddOrEditInvoiceDto.Cash))
        {
            Model.OnCredit = Model.GrandTotal - Model.Cash - Model.CreditCard;

        }

        if (e.PropertyName == nameof(AddOrEditInvoiceDto.CreditCard))
        {
            Model.OnCredit = Model.GrandTotal - Model.Cash - Model.CreditCard;

        }
    }

    private void Model_ReceiptTypeChanged(object? sender, TextEventArgs e)
    {
        OnPropertyChanged(nameof(IsStockInput));
    }

    private void Model_PaymentTypeChanged(object? sender, TextEventArgs e)
    {
        // Here a null invoice setting falls back to the application setting. The result is then
        // used only when above zero, otherwise 1 is used, so an invoice setting of 0 gives 1
        // rather than the application value.
        var cashCaseSetting = TryReadIntSetting("DefaultCashCaseDefinitionId")
            ?? ApplicationSettings?.GetPropertyValue<int?>("DefaultCaseDefinitionId");
        var ccCaseSetting = TryReadIntSetting("DefaultCreditCardCaseDefinitionId")
            ?? ApplicationSettings?.GetPropertyValue<int?>("DefaultCaseDefinitionId2");

        // Existing case ids are kept and only empty ones are filled, so a case the user already
        // chose is not overwritten. Cash clears the card case, and the full grand total goes to
        // cash.
        if (e.Text == "Cash")
        {
            if (Model.CaseDefinitionId == null)
                Model.CaseDefinitionId = cashCaseSetting.HasValue && cashCaseSetting.Value > 0 ? cashCaseSetting : 1;
            if (Model.CaseDefinitionId2 != null)
                Model.CaseDefinitionId2 = null;
            Model.Cash = Model.GrandTotal;
            Model.CreditCard = 0;
            Model.OnCredit = 0;
        }
        if (e.Text == "CreditCard")
        {
            if (Model.CaseDefinitionId != null)
                Model.CaseDefinitionId = null;
            if (Model.CaseDefinitionId2 == null)
                Model.CaseDefinitionId2 = ccCaseSetting.HasValue && ccCaseSetting.Value > 0 ? ccCaseSetting : 1;
            Model.Cash = 0;
            Model.CreditCard = Model.GrandTotal;
            Model.OnCredit = 0;
        }

        // On credit uses no case at all, so both case ids are cleared and the whole total becomes
        // the open balance.
        if (e.Text == "OnCredit")
        {
            if (Model.CaseDefinitionId != null)
                Model.CaseDefinitionId = null;
            if (Model.CaseDefinitionId2 != null)
                Model.CaseDefinitionId2 = null;
            Model.Cash = 0;
            Model.CreditCard = 0;
            Model.OnCredit = Model.GrandTotal;
        }
        // Mixed keeps any cash and card amounts already entered and fills only nulls, so switching
        // to it starts as all cash. OnCredit takes the remainder.
        if (e.Text == "Mixed")
        {
            if (Model.CaseDefinitionId == null)
                Model.CaseDefinitionId = cashCaseSetting.HasValue && cashCaseSetting.Value > 0 ? cashCaseSetting : 1;
            if (Model.CaseDefinitionId2 == null)
                Model.CaseDefinitionId2 = ccCaseSetting.HasValue && ccCaseSetting.Value > 0 ? ccCaseSetting : 1;
            if (Model.Cash == null)
                Model.Cash = Model.GrandTotal;
            if (Model.CreditCard == null)
                Model.CreditCard = 0;
            Model.OnCredit = Model.GrandTotal - Model.Cash - Model.CreditCard;

        }
    }

    /// <summary>
    /// Called when a row's product changes. A product already on another row is rejected by
    /// clearing this row and warning. Otherwise the row takes the product's VAT, unit type and
    /// default price, and its Discount is reset to 0.
    /// </summary>
    private async Task Model_ItemProductChanged(object sender, IntEventArgs e)
    {
        if (e.Value != null)
        {
            var changedRow = (AddOrEditInvoiceDetailDto)sender;
            if (Model.InvoiceDetails.Any(w => w != changedRow && w.ProductId == e.Value.Value))
            {
                // Clearing ProductId here leaves the row empty instead of letting the duplicate
                // reach OnBeforeSave.
                changedRow.ProductId = null;
                changedRow.Product = null;
                OnNotify(L["Invoice_DetailProductAlreadyAdded"], MessageTypes.Warning);
                return;
            }
            var product = DataCache.Get<List<ProductDto>>("Products").FirstOrDefault(w => w.Id == e.Value.Value);
            changedRow.Product = product;
            changedRow.Vat = (decimal?)changedRow.Product.Vat;
            changedRow.Discount = 0;
            changedRow.UnitType = changedRow.Product.UnitType;
            changedRow.UnitPrice = GetDefaultUnitPrice(changedRow.Product);

            SetPriceMenu(product);
        }
        else
        {
            ((AddOrEditInvoiceDetailDto)sender).Product = null;
        }
        await Task.CompletedTask;
    }

    /// <summary>
    /// Builds one menu entry for each of Price1 to Price5 plus BuyPrice, keyed "_1" to "_6", with
    /// the product's price as the value. A null product leaves an empty menu.
    /// </summary>
    public void SetPriceMenu(ProductDto product)
    {
        priceMenuItems = new ObservableCollection<SimpleMenuItem>();
        if (product != null)
        {
            priceMenuItems = new ObservableCollection<SimpleMenuItem>()
                {
                    new () {
                        Key="_1",
                        Header = L["Price1"] ?? "",
                        Value = product.Price1,
                        SubItems = new ObservableCollection<SimpleMenuItem>()
                    },
                    new () {
                        Key="_2",
                        Header = L["Price2"] ?? "",
                        Value = product.Price2,
                        SubItems = new ObservableCollection<SimpleMenuItem>()
                    },
                    new () {
                        Key="_3",
                        Header = L["Price3"] ?? "",
                        Value = product.Price3,
                        SubItems = new ObservableCollection<SimpleMenuItem>()
                    },
                    new () {
                        Key="_4",
                        Header = L["Price4"] ?? "",
                        Value = product.Price4,
                        SubItems = new ObservableCollection<SimpleMenuItem>()
                    },
                    new () {
                        Key="_5",
                        Header = L["Price5"] ?? "",
                        Value = product.Price5,
                        SubItems = new ObservableCollection<SimpleMenuItem>()
                    },
                    new () {
                        Key="_6",
                        Header = L["BuyPrice"] ?? "",
                        Value = product.BuyPrice,
                        SubItems = new ObservableCollection<SimpleMenuItem>()
                    }
                };
        }
        // The backing field is assigned directly above, so the change is raised here by hand for
        // the PriceMenuItems binding.
        OnPropertyChanged(nameof(PriceMenuItems));

    }

    ObservableCollection<SimpleMenuItem> priceMenuItems;

    public ObservableCollection<SimpleMenuItem> PriceMenuItems
    {
        get => priceMenuItems;
        set => SetProperty(ref priceMenuItems, value);
    }
    /// <summary>
    /// Keeps Model.Customer in line with the chosen customer id using the cached customer list. A
    /// null id, or an id missing from the cache, leaves Customer null.
    /// </summary>
    private async Task Model_CustomerChangedAsync(object sender, IntEventArgs e)
    {

        if (e.Value != null)
        {
            var customer = DataCache.Get<List<ListOfCustomerDto>>("Customers").FirstOrDefault(w => w.Id == e.Value.Value);
            Model.Customer = customer;
        }
        else
        {
            Model.Customer = null;
        }
    }

    /// <summary>
    /// Opens the product editor for the focused row. The row's ProductId must have a value, since
    /// .Value is read without a check.
    /// </summary>
    public virtual Task OnProductDetails()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);
            return Task.CompletedTask;
        }
        return AppCommands.ShowEditView("AddOrEditProduct", SelectedRecord.ProductId.Value);
    }

    /// <summary>
    /// Callback for the product dialogs with the saved product. With a non-negative focused handle
    /// and a grid, the product id goes into that grid cell and focus moves on. Otherwise a new
    /// wired row is appended with that product.
    /// </summary>
    private async Task SetInvoiceProducts(object model)
    {
        if (lastRowHandle != null)
        {
            if (lastRowHandle >= 0 && gridView != null)
            {
                gridView.SetCellValue(lastRowHandle.Value, "ProductId", ((dynamic)model).Id);
                gridView.View.Focus();
                gridView.View.MoveNextCell();
            }
            else
            {
                var newRow = new AddOrEditInvoiceDetailDto();
                await newRow.InitializeAsync();
                Model.InvoiceDetails.Add(newRow);
                newRow.SetIsDirty(false);
                newRow.SetIsDirtyActive(true);
                newRow.ProductChanged += async (s, e) => await Model_ItemProductChanged(s, e);
                newRow.PropertyChanged += AddOrEditInvoiceDetailDto_PropertyChanged;
                newRow.ProductId = ((dynamic)model).Id;
            }
        }

        // Afterwards every row's Product is reloaded from the cache, so changes made in the
        // product dialog show up on all rows.
        var products = DataCache.Get<List<ProductDto>>("Products");
        foreach (var item in Model.InvoiceDetails)
        {
            var product = products.FirstOrDefault(w => w.Id == item.ProductId);
            item.Product = product;
        }
    }
    /// <summary>
    /// Each product dialog first records the focused grid row, so SetInvoiceProducts knows where to
    /// place the returned product. With no grid the handle is null and only the row products are
    /// refreshed.
    /// </summary>
    public virtual Task OnDublicateProduct(int id)
    {
        this.lastRowHandle = gridView?.View.FocusedRowHandle;
        return AppCommands.ShowDublicateView("AddOrEditProduct", id, setModel: SetInvoiceProducts);
    }

    public virtual Task OnEditProduct(int id)
    {
        this.lastRowHandle = gridView?.View.FocusedRowHandle;
        return AppCommands.ShowEditView("AddOrEditProduct", id, setModel: SetInvoiceProducts);
    }

    public virtual Task OnNewProduct()
    {
        this.lastRowHandle = gridView?.View.FocusedRowHandle;
        return AppCommands.ShowCreateView("AddOrEditProduct", setModel: SetInvoiceProducts);
    }

    /// <summary>
    /// Opens the product transaction list with no date filter, limited to the focused row's
    /// product.
    /// </summary>
    private async Task OnProductTransactionListCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }

        // The options delegate reads SelectedRecord when the list view applies it, not when the
        // delegate is created here.
        Action<dynamic> options = options =>
        {
            options.DateRangeFilter.FilterType = DateRangeFilterType.NoFilter;
            options.ProductId = SelectedRecord.ProductId;
        };

        await AppCommands.ShowListView("ListOfProductTransaction", options);
    }
}
