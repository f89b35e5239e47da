/*
 * Edits a UserEntity record through the AddOrEditViewModel base, and alongside it loads, edits and
 * writes back a set of JSON settings sections held by userSettingsManager. The constructor reads
 * each section once into private fields, substituting defaults and clamping ranges, then starts
 * two background loads: report template menus from the file store and the list of installed
 * printers. Bindable properties wrap those fields; some normalize or link values as they are set,
 * and theme, culture and layout changes take effect immediately. The SaveSettings command rewrites
 * every edited section on a worker thread, saves the entity, and then either confirms or offers a
 * restart when the chosen database differs from the stored one. Two more commands open modal
 * monitor windows, and their save events copy reader or scale choices back into this object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.Devices.Scale.Settings;
using Obmerio.Devices.Scale.Wpf.ViewModels;
using Obmerio.Exporting.Wpf.ViewModels;
using Obmerio.FiscalCashRegister.Abstractions;
using Obmerio.FiscalCashRegister.Wpf.ViewModels;
using Obmerio.Generic.Ai.Settings;
using Obmerio.Logging.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Core.Settings;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Helpers;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Identity.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Wpf.ViewModels;
using Obmerio.PaymentGateway.Wpf.ViewModels;
using Obmerio.Updater.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Settings;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Common;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.Windows;
using DialogSize = Obmerio.Core.Common.DialogSize;

namespace Obmerio.ZalnoRen.Lite.ViewModels
{
    /// <summary>
    /// Generic arguments bind the base to UserEntity keyed by int, edited through AddOrEditUserDto
    /// and persisted by IUserDataService. Model, OnSave, OnClosing, IsLoading, ApplicationSettings
    /// and userSettingsManager are used below but are not declared in this class; they are reached
    /// through the base.
    /// </summary>
    public class UserSettingsViewModel : AddOrEditViewModel<UserEntity, int, AddOrEditUserDto, IUserDataService>
    {
        /// <summary>
        /// Theme, culture and layout-size names are seeded from MainSettings by writing these
        /// fields directly rather than through the property setters. Opening the dialog therefore
        /// does not re-apply them, and only later edits through the properties take effect live.
        /// </summary>
        private string themeName;
        private string cultureName;
        private string layoutSizeName;
        private string googleApiKey;
        private string openAIApiKey;
        /// <summary>
        /// Reader and scale connection fields are loaded from PcscSettings and ScaleSettings. They
        /// are the targets that the two monitor dialogs' save events write into.
        /// </summary>
        private bool pcscConnection;
        private string pcscReaderName;
        private bool scaleConnection;
        private string scaleBrand;
        /// <summary>
        /// Nullable only at the property surface. The constructor turns a stored 0 into 9600, and
        /// the save path turns null into 9600, so null never reaches ScaleSettings.
        /// </summary>
        private int? scaleBaudRate;
        private string scalePortName;
        /// <summary>
        /// During save this is compared ordinally against the stored MainSettings.DatabaseName to
        /// decide whether the restart prompt is shown.
        /// </summary>
        private string databaseName;
        /// <summary>
        /// Built once in the constructor from HostManager's database settings and never reassigned,
        /// which is why AvailableDatabases raises no change notification.
        /// </summary>
        private IReadOnlyList<string> availableDatabases;
        private string defaultReceiptType;
        private string defaultPaymentType;
        private string defaultShipmentStatus;
        private string defaultInvoiceDocumentName;
        /// <summary>
        /// Each of the five document menu lists starts empty. LoadReportDocumentMenuItemsAsync
        /// replaces each one with a new list rather than mutating it once the template files are
        /// read.
        /// </summary>
        private IReadOnlyList<SimpleMenuItem> invoiceDocumentMenuItems;
        private string defaultReceiptDocumentName;
        private IReadOnlyList<SimpleMenuItem> receiptDocumentMenuItems;
        private string defaultProductBarcodeDocumentName;
        private IReadOnlyList<SimpleMenuItem> productBarcodeDocumentMenuItems;
        private string defaultProductShelfLabelDocumentName;
        private IReadOnlyList<SimpleMenuItem> productShelfLabelDocumentMenuItems;
        private IReadOnlyList<SimpleMenuItem> accountStatementDocumentMenuItems;
        /// <summary>
        /// Choice lists for the search panel; their Key values are exactly the strings the two
        /// Normalize helpers accept.
        /// </summary>
        private IReadOnlyList<SimpleMenuItem> searchPanelHorizontalAlignmentItems;
        private IReadOnlyList<SimpleMenuItem> searchPanelPositionItems;
        /// <summary>
        /// Both printer lists are replaced together by LoadAvailablePrintersAsync;
        /// availablePrinters is the name projection of availablePrinterItems.
        /// </summary>
        private IReadOnlyList<string> availablePrinters;
        private IReadOnlyList<PrinterListItem> availablePrinterItems;
        /// <summary>
        /// Printer names start from the stored sections and may be null. After the printer scan,
        /// blank ones are filled with the system default, and null is saved as an empty string.
        /// </summary>
        private string defaultInvoicePrinterName;
        private string defaultReceiptPrinterName;
        private string defaultProductBarcodePrinterName;
        private string defaultProductShelfLabelPrinterName;
        private string defaultAccountStatementDocumentName;
        private string defaultAccountStatementPrinterName;
        private bool enableInvoicePrintPreview;
        private bool enableReceiptPrintPreview;
        private bool enableProductBarcodePrintPreview;
        private bool enableProductShelfLabelPrintPreview;
        private bool enableAccountStatementPrintPreview;
        /// <summary>
        /// Copy counts default to 1 only when the stored section gives null. No range is enforced
        /// in this class, so 0 or a negative count is saved as entered.
        /// </summary>
        private int numberOfInvoiceCopiesToPrint;
        private int numberOfReceiptCopiesToPrint;
        private int numberOfProductBarcodeCopiesToPrint;
        private int numberOfProductShelfLabelCopiesToPrint;
        private int numberOfAccountStatementCopiesToPrint;
        /// <summary>
        /// When InvoiceSettings holds null or 0, the cash and credit card case definition ids fall
        /// back to ApplicationSettings. The retail ids in turn fall back to these two.
        /// </summary>
        private int? defaultCashCaseDefinitionId;
        private int? defaultCreditCardCaseDefinitionId;
        /// <summary>
        /// Null stands for no group; a stored 0 is read back as null.
        /// </summary>
        private int? defaultCaseTransactionGroupId;
        private string defaultRetailReceiptType;
        private string defaultRetailPaymentType;
        private string defaultRetailShipmentStatus;
        private int? defaultRetailCashCaseDefinitionId;
        private int? defaultRetailCreditCardCaseDefinitionId;
        private int? secondaryRetailCreditCardCaseDefinitionId;
        /// <summary>
        /// Unlike the other ids, a missing retail customer id becomes 0 rather than null.
        /// </summary>
        private int? defaultRetailCustomerId;
        /// <summary>
        /// Sub-editors that load their part of RetailSettings in the constructor. On save they hand
        /// back their enabled flags, their selections and a settings JSON produced by
        /// SerializeSettingsJson.
        /// </summary>
        private readonly FcrSettingsEditorViewModel fcrSettings;
        private readonly PspSettingsEditorViewModel pspSettings;
        /// <summary>
        /// Five frequent product group slots; each id is null when unset, and a stored 0 is read as
        /// null.
        /// </summary>
        private int? frequentProductGroup1Id;
        private int? frequentProductGroup2Id;
        private int? frequentProductGroup3Id;
        private int? frequentProductGroup4Id;
        private int? frequentProductGroup5Id;
        /// <summary>
        /// Visibility flags for each slot default to true when RetailSettings has no value for
        /// them.
        /// </summary>
        private bool frequentProductGroup1ShowProductName;
        private bool frequentProductGroup2ShowProductName;
        private bool frequentProductGroup3ShowProductName;
        private bool frequentProductGroup4ShowProductName;
        private bool frequentProductGroup5ShowProductName;
        private bool frequentProductGroup1ShowProductCode;
        private bool frequentProductGroup2ShowProductCode;
        private bool frequentProductGroup3ShowProductCode;
        private bool frequentProductGroup4ShowProductCode;
        private bool frequentProductGroup5ShowProductCode;
        private bool frequentProductGroup1ShowProductPrice;
        private bool frequentProductGroup2ShowProductPrice;
        private bool frequentProductGroup3ShowProductPrice;
        private bool frequentProductGroup4ShowProductPrice;
        private bool frequentProductGroup5ShowProductPrice;
        private bool frequentProductGroup1ShowProductImage;
        private bool frequentProductGroup2ShowProductImage;
        private bool frequentProductGroup3ShowProductImage;
        private bool frequentProductGroup4ShowProductImage;
        private bool frequentProductGroup5ShowProductImage;
        /// <summary>
        /// Each slot's sizes are held already clamped, both on load and in every setter. Image
        /// sides stay in 64..512 with a default of 90; font sizes stay in 8..72 with a default of
        /// 11.
        /// </summary>
        private int frequentProductGroup1ImageWidth;
        private int frequentProductGroup1ImageHeight;
        private int frequentProductGroup1ProductNameFontSize;
        private int frequentProductGroup1ProductCodeFontSize;
        private int frequentProductGroup1ProductPriceFontSize;
        private int frequentProductGroup2ImageWidth;
        private int frequentProductGroup2ImageHeight;
        private int frequentProductGroup2ProductNameFontSize;
        private int frequentProductGroup2ProductCodeFontSize;
        private int frequentProductGroup2ProductPriceFontSize;
        private int frequentProductGroup3ImageWidth;
        private int frequentProductGroup3ImageHeight;
        private int frequentProductGroup3ProductNameFontSize;
        private int frequentProductGroup3ProductCodeFontSize;
        private int frequentProductGroup3ProductPriceFontSize;
        private int frequentProductGroup4ImageWidth;
        private int frequentProductGroup4ImageHeight;
        private int frequentProductGroup4ProductNameFontSize;
        private int frequentProductGroup4ProductCodeFontSize;
        private int frequentProductGroup4ProductPriceFontSize;
        private int frequentProductGroup5ImageWidth;
        private int frequentProductGroup5ImageHeight;
        private int frequentProductGroup5ProductNameFontSize;
        private int frequentProductGroup5ProductCodeFontSize;
        private int frequentProductGroup5ProductPriceFontSize;
        /// <summary>
        /// Blank values are replaced with Active on load and again on save.
        /// </summary>
        private string defaultCustomerStatu;
        /// <summary>
        /// Both confirmation flags are loaded as false when absent and saved back unchanged; this
        /// class only stores them.
        /// </summary>
        private bool confirmOpenInvoiceOnLinkedTransactions;
        private bool confirmOpenCaseTransactionOnLinkedCustomerTransactions;
        /// <summary>
        /// Invariant kept in the constructor and both setters: while allowInlineEditing is true,
        /// validateListInlineEditing is true as well.
        /// </summary>
        private bool allowInlineEditing;
        private bool validateListInlineEditing;
        /// <summary>
        /// Both the constructor and the setter route values through the matching Normalize helper,
        /// so these fields only ever hold one of the offered keys.
        /// </summary>
        private string searchPanelHorizontalAlignment;
        private string searchPanelPosition;
        /// <summary>
        /// Single-slot gate so that at most one printer scan runs at a time; a caller that finds it
        /// taken returns at once instead of waiting.
        /// </summary>
        private readonly SemaphoreSlim refreshPrintersLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Time of the last completed scan. While no scan has completed it keeps its default value,
        /// so a throttled refresh is not skipped.
        /// </summary>
        private DateTime lastPrintersRefreshUtc;
        /// <summary>
        /// Set by the save worker, then read back on the awaiting side to choose between the plain
        /// confirmation and the restart prompt.
        /// </summary>
        private bool databaseChangeRequiresRestart;

        /// <summary>
        /// Resolved from HostManager on every access rather than cached; the CultureName setter
        /// goes through it.
        /// </summary>
        public ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();
        /// <summary>
        /// Passes DynamicCache.Instance through for binding; nothing in this class writes to it.
        /// </summary>
        public DynamicCache DataCache => DynamicCache.Instance;

        public FcrSettingsEditorViewModel FcrSettings => fcrSettings;
        public PspSettingsEditorViewModel PspSettings => pspSettings;

        /// <summary>
        /// Sub view models created in the constructor. The save path calls SaveSettings on the
        /// auto-update, export and logging ones; ManualUpdate is only exposed here.
        /// </summary>
        public AutoUpdateSettingsViewModel AutoUpdateSettings { get; }
        public ExportSettingsViewModel ExportSettings { get; }
        public ManualUpdateViewModel ManualUpdate { get; }
        public LoggingSettingsViewModel LoggingSettings { get; }

        /// <summary>
        /// All state is read synchronously here except for two background loads. Those finish later
        /// and announce their results through property change notifications; the commands are
        /// created last.
        /// </summary>
        public UserSettingsViewModel(IUserDataService dataService) : base(dataService)
        {
            // The cast types the null argument so the compiler binds the constructor overload that
            // takes an IFcrSupportedDeviceManager; no device manager is supplied to this editor.
            fcrSettings = new FcrSettingsEditorViewModel((IFcrSupportedDeviceManager)null);
            pspSettings = new PspSettingsEditorViewModel();
            AutoUpdateSettings = new AutoUpdateSettingsViewModel();
            ExportSettings = new ExportSettingsViewModel();
            ManualUpdate = new ManualUpdateViewModel();
            LoggingSettings = new LoggingSettingsViewModel();

            // Title resource key and a large 960 by 700 size, stored on base properties for the
            // edit dialog.
            EditTitleResourceKey = "UserSettingsTitle";
            EditDialogOptions = new DialogOptions
            {
                Size = DialogSize.Large,
                Height = 700d,
                Width = 960d

            };

            // Each section is fetched by key with a new default instance as the fallback; the
            // null-conditional reads below still guard against a null result.
            var mainSettings = userSettingsManager.GetObject<MainSettings>("MainSettings", new MainSettings());
            var apiSettings = userSettingsManager.GetObject<ApiSettings>("ApiSettings", new ApiSettings());
            var aiSettings = userSettingsManager.GetObject<AiSettings>("AiSettings", new AiSettings());
            themeName = mainSettings?.ThemeName;
            cultureName = mainSettings?.CultureName;
            layoutSizeName = mainSettings?.LayoutSizeName;
            googleApiKey = apiSettings?.GoogleApiKey;
            // When AiSettings has no key, a top-level OpenAIApiKey value is read instead. Saving
            // always writes the current value into AiSettings only.
            openAIApiKey = aiSettings?.OpenAIApiKey ?? userSettingsManager.GetValue<string>("OpenAIApiKey");

            // Names of every configured database. The list can be empty, and then databaseName may
            // stay blank.
            availableDatabases = HostManager.GetAllDatabaseSettings().Select(s => s.name).ToList();
            databaseName = mainSettings?.DatabaseName;
            // Example: the stored name is blank and the available list is [A, B], so databaseName
            // becomes A. Because the stored name is still blank, the save path then sees a
            // difference and offers a restart.
            if (string.IsNullOrWhiteSpace(databaseName) && availableDatabases.Count > 0)
            {
                databaseName = availableDatabases[0];
            }
            // These sections are read once for the fields. The save path reads them again and
            // overwrites only the edited properties, so anything not edited here keeps its stored
            // value.
            var invoiceSettings = userSettingsManager.GetObject<InvoiceSettings>("InvoiceSettings", new InvoiceSettings());
            var receiptSettings = userSettingsManager.GetObject<ReceiptSettings>("ReceiptSettings", new ReceiptSettings());
            var productSettings = userSettingsManager.GetObject<ProductSettings>("ProductSettings", new ProductSettings());
            var caseTransactionSettings = userSettingsManager.GetObject<CaseTransactionSettings>("CaseTransactionSettings", new CaseTransactionSettings());
            var scaleSettings = userSettingsManager.GetObject<ScaleSettings>("ScaleSettings", new ScaleSettings());
            var pcscSettings = userSettingsManager.GetObject<PcscSettings>("PcscSettings", new PcscSettings());
            var customerSettings = userSettingsManager.GetObject<CustomerSettings>("CustomerSettings", new CustomerSettings());
            var retailSettings = userSettingsManager.GetObject<RetailSettings>("RetailSettings", new RetailSettings());
            var layoutSettings = userSettingsManager.GetObject<LayoutSettings>("LayoutSettings", new LayoutSettings());
            // Blank or missing invoice defaults get constant values: SalesInvoice for receipt
            // type, Cash for payment type and Shipped for shipment status.
            defaultReceiptType = invoiceSettings?.DefaultReceiptType;
            if (string.IsNullOrWhiteSpace(defaultReceiptType))
            {
                defaultReceiptType = "SalesInvoice";
            }
            defaultPaymentType = invoiceSettings?.DefaultPaymentType;
            if (string.IsNullOrWhiteSpace(defaultPaymentType))
            {
                defaultPaymentType = "Cash";
            }
            defaultShipmentStatus = invoiceSettings?.DefaultShipmentStatus;
            if (string.IsNullOrWhiteSpace(defaultShipmentStatus))
            {
                defaultShipmentStatus = "Shipped";
            }
            // The document name defaults are the same strings that
            // LoadReportDocumentMenuItemsAsync uses as file name prefixes, for example Invoice for
            // invoices and AccountStatement for account statements.
            defaultInvoiceDocumentName = invoiceSettings?.DefaultInvoiceDocumentName;
            if (string.IsNullOrWhiteSpace(defaultInvoiceDocumentName))
                defaultInvoiceDocumentName = "Invoice";
            defaultReceiptDocumentName = receiptSettings?.DefaultReceiptDocumentName;
            if (string.IsNullOrWhiteSpace(defaultReceiptDocumentName))
                defaultReceiptDocumentName = "Receipt";
            defaultProductBarcodeDocumentName = productSettings?.DefaultProductBarcodeDocumentName;
            if (string.IsNullOrWhiteSpace(defaultProductBarcodeDocumentName))
                defaultProductBarcodeDocumentName = "ProductBarcode";
            defaultProductShelfLabelDocumentName = productSettings?.DefaultProductShelfLabelDocumentName;
            if (string.IsNullOrWhiteSpace(defaultProductShelfLabelDocumentName))
                defaultProductShelfLabelDocumentName = "ProductShelfLabel";
            defaultAccountStatementDocumentName = customerSettings?.DefaultAccountStatementDocumentName;
            if (string.IsNullOrWhiteSpace(defaultAccountStatementDocumentName))
                defaultAccountStatementDocumentName = "AccountStatement";
            // Menu lists start empty so the exposed properties never return null before the
            // background load replaces them.
            invoiceDocumentMenuItems = [];
            receiptDocumentMenuItems = [];
            productBarcodeDocumentMenuItems = [];
            productShelfLabelDocumentMenuItems = [];
            accountStatementDocumentMenuItems = [];
            // Built synchronously from resource keys, unlike the document lists, which depend on
            // the file store.
            searchPanelHorizontalAlignmentItems = CreateSearchPanelHorizontalAlignmentItems();
            searchPanelPositionItems = CreateSearchPanelPositionItems();
            // Started without awaiting, so the constructor continues while the file store queries
            // run. Any failure is absorbed inside the method's own catch.
            FireAndForget(LoadReportDocumentMenuItemsAsync());
            availablePrinters = [];
            availablePrinterItems = [];
            defaultInvoicePrinterName = invoiceSettings?.DefaultInvoicePrinterName;
            defaultReceiptPrinterName = receiptSettings?.DefaultReceiptPrinterName;
            defaultProductBarcodePrinterName = productSettings?.DefaultProductBarcodePrinterName;
            defaultProductShelfLabelPrinterName = productSettings?.DefaultProductShelfLabelPrinterName;
            defaultAccountStatementPrinterName = customerSettings?.DefaultAccountStatementPrinterName;
            // Started only after the stored printer names are assigned, because the scan decides
            // which names to fill by checking them for blanks.
            FireAndForget(LoadAvailablePrintersAsync());
            // Print preview defaults to on and copy counts default to 1 when a section lacks the
            // value.
            enableInvoicePrintPreview = invoiceSettings?.EnableInvoicePrintPreview ?? true;
            enableReceiptPrintPreview = receiptSettings?.EnableReceiptPrintPreview ?? true;
            enableProductBarcodePrintPreview = productSettings?.EnableProductBarcodePrintPreview ?? true;
            enableProductShelfLabelPrintPreview = productSettings?.EnableProductShelfLabelPrintPreview ?? true;
            enableAccountStatementPrintPreview = customerSettings?.EnableAccountStatementPrintPreview ?? true;
            numberOfInvoiceCopiesToPrint = invoiceSettings?.NumberOfInvoiceCopiesToPrint ?? 1;
            numberOfReceiptCopiesToPrint = receiptSettings?.NumberOfReceiptCopiesToPrint ?? 1;
            numberOfProductBarcodeCopiesToPrint = productSettings?.NumberOfProductBarcodeCopiesToPrint ?? 1;
            numberOfProductShelfLabelCopiesToPrint = productSettings?.NumberOfProductShelfLabelCopiesToPrint ?? 1;
            numberOfAccountStatementCopiesToPrint = customerSettings?.NumberOfAccountStatementCopiesToPrint ?? 1;
            // Example: InvoiceSettings holds 0 or nothing, and ApplicationSettings has
            // DefaultCaseDefinitionId "7", so the id becomes 7. If that text is missing or is not
            // an integer, the id ends up null.
            defaultCashCaseDefinitionId = invoiceSettings?.DefaultCashCaseDefinitionId ?? 0;
            if (defaultCashCaseDefinitionId == 0)
                defaultCashCaseDefinitionId = ReadInt("DefaultCaseDefinitionId");
            // Same fallback for the credit card id, read from DefaultCaseDefinitionId2 instead.
            defaultCreditCardCaseDefinitionId = invoiceSettings?.DefaultCreditCardCaseDefinitionId ?? 0;
            if (defaultCreditCardCaseDefinitionId == 0)
                defaultCreditCardCaseDefinitionId = ReadInt("DefaultCaseDefinitionId2");
            // The pattern maps both null and 0 to null. For example, a stored 0 becomes null and a
            // stored 4 stays 4.
            defaultCaseTransactionGroupId = caseTransactionSettings?.DefaultCaseTransactionGroupId is not (null or 0)
                ? caseTransactionSettings.DefaultCaseTransactionGroupId
                : null;
            defaultCustomerStatu = customerSettings?.DefaultCustomerStatu;
            if (string.IsNullOrWhiteSpace(defaultCustomerStatu))
            {
                defaultCustomerStatu = "Active";
            }
            // A missing retail customer id is loaded as 0, and 0 is what gets saved back.
            defaultRetailCustomerId = retailSettings?.DefaultRetailCustomerId ?? 0;
            defaultRetailReceiptType = retailSettings?.DefaultRetailReceiptType;
            if (string.IsNullOrWhiteSpace(defaultRetailReceiptType))
            {
                defaultRetailReceiptType = "SalesInvoice";
            }
            defaultRetailPaymentType = retailSettings?.DefaultRetailPaymentType;
            if (string.IsNullOrWhiteSpace(defaultRetailPaymentType))
            {
                defaultRetailPaymentType = "Cash";
            }
            defaultRetailShipmentStatus = retailSettings?.DefaultRetailShipmentStatus;
            if (string.IsNullOrWhiteSpace(defaultRetailShipmentStatus))
            {
                defaultRetailShipmentStatus = "Shipped";
            }
            // Retail ids fall back along a chain, so line order matters. Retail cash falls back to
            // the invoice cash id, retail credit card to the invoice credit card id, and the
            // secondary card id to the retail credit card id just computed. Example: all retail
            // values null and invoice credit card id 3, so both retail card ids become 3.
            defaultRetailCashCaseDefinitionId = retailSettings?.DefaultRetailCashCaseDefinitionId ?? defaultCashCaseDefinitionId;
            defaultRetailCreditCardCaseDefinitionId = retailSettings?.DefaultRetailCreditCardCaseDefinitionId ?? defaultCreditCardCaseDefinitionId;
            secondaryRetailCreditCardCaseDefinitionId = retailSettings?.SecondaryRetailCreditCardCaseDefinitionId ?? defaultRetailCreditCardCaseDefinitionId;
            // Hands the stored enabled flag (false when absent), brand, model and settings JSON to
            // the editor, which holds them until save reads them back.
            fcrSettings.Load(
                retailSettings?.DefaultFiscalCashRegisterEnabled ?? false,
                retailSettings?.DefaultFiscalCashRegisterBrand,
                retailSettings?.DefaultFiscalCashRegisterModel,
                retailSettings?.DefaultFiscalCashRegisterSettingsJson);
            pspSettings.Load(
                retailSettings?.DefaultPaymentGatewayEnabled ?? false,
                retailSettings?.DefaultPaymentGatewayProvider,
                retailSettings?.DefaultPaymentGatewaySettingsJson);
            // Each frequent group id maps null and 0 to null, the same as the case transaction
            // group.
            frequentProductGroup1Id = retailSettings?.FrequentProductGroup1Id is not (null or 0)
                ? retailSettings.FrequentProductGroup1Id
                : null;
            frequentProductGroup2Id = retailSettings?.FrequentProductGroup2Id is not (null or 0)
                ? retailSettings.FrequentProductGroup2Id
                : null;
            frequentProductGroup3Id = retailSettings?.FrequentProductGroup3Id is not (null or 0)
                ? retailSettings.FrequentProductGroup3Id
                : null;
            frequentProductGroup4Id = retailSettings?.FrequentProductGroup4Id is not (null or 0)
                ? retailSettings.FrequentProductGroup4Id
                : null;
            frequentProductGroup5Id = retailSettings?.FrequentProductGroup5Id is not (null or 0)
                ? retailSettings.FrequentProductGroup5Id
                : null;
            // Missing visibility flags default to true, so a fresh configuration shows name, code,
            // price and image in every slot.
            frequentProductGroup1ShowProductName = retailSettings?.FrequentProductGroup1ShowProductName ?? true;
            frequentProductGroup2ShowProductName = retailSettings?.FrequentProductGroup2ShowProductName ?? true;
            frequentProductGroup3ShowProductName = retailSettings?.FrequentProductGroup3ShowProductName ?? true;
            frequentProductGroup4ShowProductName = retailSettings?.FrequentProductGroup4ShowProductName ?? true;
            frequentProductGroup5ShowProductName = retailSettings?.FrequentProductGroup5ShowProductName ?? true;
            frequentProductGroup1ShowProductCode = retailSettings?.FrequentProductGroup1ShowProductCode ?? true;
            frequentProductGroup2ShowProductCode = retailSettings?.FrequentProductGroup2ShowProductCode ?? true;
            frequentProductGroup3ShowProductCode = retailSettings?.FrequentProductGroup3ShowProductCode ?? true;
            frequentProductGroup4ShowProductCode = retailSettings?.FrequentProductGroup4ShowProductCode ?? true;
            frequentProductGroup5ShowProductCode = retailSettings?.FrequentProductGroup5ShowProductCode ?? true;
            frequentProductGroup1ShowProductPrice = retailSettings?.FrequentProductGroup1ShowProductPrice ?? true;
            frequentProductGroup2ShowProductPrice = retailSettings?.FrequentProductGroup2ShowProductPrice ?? true;
            frequentProductGroup3ShowProductPrice = retailSettings?.FrequentProductGroup3ShowProductPrice ?? true;
            frequentProductGroup4ShowProductPrice = retailSettings?.FrequentProductGroup4ShowProductPrice ?? true;
            frequentProductGroup5ShowProductPrice = retailSettings?.FrequentProductGroup5ShowProductPrice ?? true;
            frequentProductGroup1ShowProductImage = retailSettings?.FrequentProductGroup1ShowProductImage ?? true;
            frequentProductGroup2ShowProductImage = retailSettings?.FrequentProductGroup2ShowProductImage ?? true;
            frequentProductGroup3ShowProductImage = retailSettings?.FrequentProductGroup3ShowProductImage ?? true;
            frequentProductGroup4ShowProductImage = retailSettings?.FrequentProductGroup4ShowProductImage ?? true;
            frequentProductGroup5ShowProductImage = retailSettings?.FrequentProductGroup5ShowProductImage ?? true;
            // Stored sizes are clamped on load. For example, width 30 becomes 64, height 600
            // becomes 512 and a missing width becomes 90; a missing font size becomes 11 and 100
            // becomes 72.
            frequentProductGroup1ImageWidth = NormalizeRetailImageSize(retailSettings?.FrequentProductGroup1ImageWidth);
            frequentProductGroup1ImageHeight = NormalizeRetailImageSize(retailSettings?.FrequentProductGroup1ImageHeight);
            frequentProductGroup1ProductNameFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup1ProductNameFontSize);
            frequentProductGroup1ProductCodeFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup1ProductCodeFontSize);
            frequentProductGroup1ProductPriceFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup1ProductPriceFontSize);
            frequentProductGroup2ImageWidth = NormalizeRetailImageSize(retailSettings?.FrequentProductGroup2ImageWidth);
            frequentProductGroup2ImageHeight = NormalizeRetailImageSize(retailSettings?.FrequentProductGroup2ImageHeight);
            frequentProductGroup2ProductNameFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup2ProductNameFontSize);
            frequentProductGroup2ProductCodeFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup2ProductCodeFontSize);
            frequentProductGroup2ProductPriceFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup2ProductPriceFontSize);
            frequentProductGroup3ImageWidth = NormalizeRetailImageSize(retailSettings?.FrequentProductGroup3ImageWidth);
            frequentProductGroup3ImageHeight = NormalizeRetailImageSize(retailSettings?.FrequentProductGroup3ImageHeight);
            frequentProductGroup3ProductNameFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup3ProductNameFontSize);
            frequentProductGroup3ProductCodeFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup3ProductCodeFontSize);
            frequentProductGroup3ProductPriceFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup3ProductPriceFontSize);
            frequentProductGroup4ImageWidth = NormalizeRetailImageSize(retailSettings?.FrequentProductGroup4ImageWidth);
            frequentProductGroup4ImageHeight = NormalizeRetailImageSize(retailSettings?.FrequentProductGroup4ImageHeight);
            frequentProductGroup4ProductNameFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup4ProductNameFontSize);
            frequentProductGroup4ProductCodeFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup4ProductCodeFontSize);
            frequentProductGroup4ProductPriceFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup4ProductPriceFontSize);
            frequentProductGroup5ImageWidth = NormalizeRetailImageSize(retailSettings?.FrequentProductGroup5ImageWidth);
            frequentProductGroup5ImageHeight = NormalizeRetailImageSize(retailSettings?.FrequentProductGroup5ImageHeight);
            frequentProductGroup5ProductNameFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup5ProductNameFontSize);
            frequentProductGroup5ProductCodeFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup5ProductCodeFontSize);
            frequentProductGroup5ProductPriceFontSize = NormalizeRetailFontSize(retailSettings?.FrequentProductGroup5ProductPriceFontSize);
            // Both confirmation flags and both inline-editing flags default to false when absent.
            confirmOpenInvoiceOnLinkedTransactions = invoiceSettings?.ConfirmOpenInvoiceOnLinkedTransactions ?? false;
            confirmOpenCaseTransactionOnLinkedCustomerTransactions = caseTransactionSettings?.ConfirmOpenCaseTransactionOnLinkedCustomerTransactions ?? false;
            allowInlineEditing = layoutSettings?.AllowInlineEditing ?? false;
            validateListInlineEditing = layoutSettings?.ValidateListInlineEditing ?? false;
            // Unknown, null or differently cased values fall back to Left and Default
            // respectively.
            searchPanelHorizontalAlignment = NormalizeSearchPanelHorizontalAlignment(layoutSettings?.SearchPanelHorizontalAlignment);
            searchPanelPosition = NormalizeSearchPanelPosition(layoutSettings?.SearchPanelPosition);
            // Written to the field directly so the invariant holds even when the stored settings
            // disagree. For example, stored AllowInlineEditing true with ValidateListInlineEditing
            // false loads validation as true.
            if (allowInlineEditing)
            {
                validateListInlineEditing = true;
            }
            pcscConnection = pcscSettings?.PcscConnection ?? false;
            pcscReaderName = pcscSettings?.PcscReaderName;
            scaleConnection = scaleSettings?.ScaleConnection ?? false;
            scaleBrand = scaleSettings?.ScaleBrand;
            // A stored baud rate of 0, or no value at all, becomes 9600; any other value,
            // including a negative one, is kept.
            var savedBaud = scaleSettings?.ScaleBaudRate ?? 0;
            scaleBaudRate = savedBaud == 0 ? 9600 : savedBaud;
            scalePortName = scaleSettings?.ScalePortName;

            // Commands wrap the async handlers; OnSaveSettings is private and is reached only
            // through SaveSettings.
            SaveSettings = new AsyncCommand(OnSaveSettings);
            LoadImage = new AsyncCommand(OnLoadImage);
            PcscConfig = new AsyncCommand(OnPcscConfig);
            ScaleConfig = new AsyncCommand(OnScaleConfig);
        }

        /// <summary>
        /// Returns null for a blank name, a missing ApplicationSettings or an empty stored value. A
        /// whitespace-only value is returned as is and left for callers to judge.
        /// </summary>
        private string ReadString(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return null;

            var value = ApplicationSettings?.GetPropertyValue<string>(name);
            return string.IsNullOrEmpty(value) ? null : value;
        }

        /// <summary>
        /// Parses the text from ReadString with int.TryParse; blank and unparsable text both yield
        /// defaultValue. With the default argument, "12" gives 12 while "" and "x1" give null.
        /// </summary>
        private int? ReadInt(
            string name,
            int? defaultValue = default)
        {
            var value = ReadString(name);
            if (string.IsNullOrWhiteSpace(value))
                return defaultValue;
            return int.TryParse(value, out var parsed)
                ? parsed
                : defaultValue;
        }

        /// <summary>
        /// Observes a task that nobody awaits. A continuation that runs only when the task faults
        /// writes the flattened exception to Trace on the default scheduler. Tasks that succeed or
        /// are cancelled produce no output.
        /// </summary>
        private static void FireAndForget(Task task)
        {
            // A null task throws here at once, before any continuation is attached.
            ArgumentNullException.ThrowIfNull(task);
            task.ContinueWith(t => System.Diagnostics.Trace.TraceError(t.Exception?.Flatten().ToString()), CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.Default);
        }

        /// <summary>
        /// Scans printers on a worker thread and replaces both lists, raising their notifications.
        /// It then stamps the refresh time and fills any blank default printer names.
        /// </summary>
        private async Task LoadAvailablePrintersAsync()
        {
            // WaitAsync(0) tests the gate without waiting. If another scan holds it, this call
            // returns at once and does nothing, so overlapping requests merge into the one already
            // running.
            if (!await refreshPrintersLock.WaitAsync(0))
                return;
            try
            {
                // Both printer queries run inside one Task.Run, so neither blocks the awaiting
                // thread; they come back as one tuple.
                var result = await System.Threading.Tasks.Task.Run(
                    () => (
                        PrinterItems: PrinterUtils.GetAvailablePrinterItems(),
                        DefaultPrinterName: PrinterUtils.GetDefaultPrinterName()));
                // A null item list is treated as empty, so availablePrinters is never null after a
                // scan.
                availablePrinterItems = result.PrinterItems ?? [];
                availablePrinters = availablePrinterItems.Select(p => p.Name).ToList();
                OnPropertyChanged(nameof(AvailablePrinters));
                OnPropertyChanged(nameof(AvailablePrinterItems));
                // The time is stamped only after a successful scan. A scan that throws leaves the
                // previous time, so the next throttled refresh still runs.
                lastPrintersRefreshUtc = DateTime.UtcNow;
                // Picks the system default printer if it has a name, otherwise the first listed
                // printer, otherwise null. Example: printers [P1, P2] and a blank default give P1;
                // no printers and a blank default give null, and nothing is filled.
                var effectiveDefaultPrinter = !string.IsNullOrWhiteSpace(result.DefaultPrinterName)
                    ? result.DefaultPrinterName
                    : availablePrinters.Count > 0
                        ? availablePrinters[0]
                        : null;
                // Only blank names are filled, and through the property setters so that change
                // notifications fire; names already set by storage or the user are kept.
                if (string.IsNullOrWhiteSpace(defaultInvoicePrinterName) && !string.IsNullOrWhiteSpace(effectiveDefaultPrinter))
                    DefaultInvoicePrinterName = effectiveDefaultPrinter;
                if (string.IsNullOrWhiteSpace(defaultReceiptPrinterName) && !string.IsNullOrWhiteSpace(effectiveDefaultPrinter))
                    DefaultReceiptPrinterName = effectiveDefaultPrinter;
                if (string.IsNullOrWhiteSpace(defaultProductBarcodePrinterName) && !string.IsNullOrWhiteSpace(effectiveDefaultPrinter))
                    DefaultProductBarcodePrinterName = effectiveDefaultPrinter;
                if (string.IsNullOrWhiteSpace(defaultProductShelfLabelPrinterName) && !string.IsNullOrWhiteSpace(effectiveDefaultPrinter))
                    DefaultProductShelfLabelPrinterName = effectiveDefaultPrinter;
            }
            finally
            {
                // Released in finally so that a failed scan does not block every later refresh.
                refreshPrintersLock.Release();
            }
        }

        /// <summary>
        /// Skips the scan when the last completed one is under 10 seconds old, unless force is
        /// true. Example: a scan 4 seconds ago returns immediately; 12 seconds ago, or force,
        /// scans, unless a scan is already running, in which case LoadAvailablePrintersAsync
        /// returns at once.
        /// </summary>
        public async Task RefreshAvailablePrintersAsync(bool force = false)
        {
            var now = DateTime.UtcNow;
            if (!force && now - lastPrintersRefreshUtc < TimeSpan.FromSeconds(10))
                return;
            await LoadAvailablePrintersAsync();
        }

        /// <summary>
        /// Lets the user pick a file and stores its complete bytes as Model.UserPicture; cancelling
        /// leaves the picture unchanged. The method contains no real await, so it runs entirely on
        /// the calling thread.
        /// </summary>
        public async Task OnLoadImage()
        {
            var dialog = new Microsoft.Win32.OpenFileDialog
            {
                RestoreDirectory = true
            };
            // ShowDialog returns a nullable bool; comparing with true treats both false and null
            // as cancel.
            if (dialog.ShowDialog() == true)
            {
                var fileStream = new FileStream(new FileInfo(dialog.FileName).FullName, FileMode.Open, FileAccess.Read);
                var reader = new BinaryReader(fileStream);
                var imageData = reader.ReadBytes((int)fileStream.Length);
                reader.Close();
                fileStream.Close();
                Model.UserPicture = imageData;
            }
            await Task.CompletedTask;
        }

        /// <summary>
        /// The order matters. Settings sections are written first on a worker thread, then OnSave
        /// stores the entity, the busy flag is cleared and closing is requested. The message shown
        /// last depends on databaseChangeRequiresRestart, which the first step sets. An exception
        /// from either save leaves the method before IsLoading is reset.
        /// </summary>
        private async Task OnSaveSettings()
        {
            IsLoading = true;
            await OnSetAndSaveSettings();
            await OnSave("x");
            IsLoading = false;
            await OnClosing(new CancelEventArgs());
            // Each resource lookup falls back to built-in text when the lookup yields null.
            var settingsSavedTitle = L?["Settings_SavedTitle"] ?? "Ayarlar kaydedildi";
            // Without a database change, only the saved confirmation is shown.
            if (!databaseChangeRequiresRestart)
            {
                Msg.Alert(settingsSavedTitle, L?["Settings_SavedMessage"] ?? "Ayarlar başarıyla kaydedildi.");
                return;
            }

            var restartPrompt = L?["Settings_RestartForDatabaseChangePrompt"] ?? "Veritabanı değişikliğinin uygulanması için uygulamayı yeniden başlatalım mı?";
            // A positive answer starts a new process from Environment.ProcessPath, or from the
            // resource assembly location when that is null, and then shuts the current application
            // down. Any other answer does nothing further.
            Msg.Confirm(
                settingsSavedTitle,
                restartPrompt,
                (_, e) =>
                {
                    // DialogResult is nullable; null counts as no.
                    if (!(e.DialogResult ?? false))
                        return;
                    System.Diagnostics.Process.Start(Environment.ProcessPath ?? System.Windows.Application.ResourceAssembly.Location);
                    System.Windows.Application.Current.Shutdown();
                });
        }

        /// <summary>
        /// Runs entirely on a worker thread. It saves the three sub-editors, loads the full
        /// settings object, then rewrites each edited section: it reads the stored section, copies
        /// this object's fields into it and serializes it under the same key. Keys not assigned
        /// below keep whatever LoadSettings returned.
        /// </summary>
        private Task OnSetAndSaveSettings()
        {
            return System.Threading.Tasks.Task.Run(() =>
            {
                AutoUpdateSettings.SaveSettings();
                ExportSettings.SaveSettings();
                LoggingSettings.SaveSettings();
                // The whole settings object is loaded once here and written once at the end, so
                // every section lands in a single SaveSettings call.
                var settings = userSettingsManager.LoadSettings();
                // The stored database name must be read before anything is written, because after
                // saving it would already equal the new one. Example: stored Main and chosen Test
                // means a restart is needed; stored Main and chosen main also needs one, because
                // the comparison is ordinal.
                var currentMainSettings = userSettingsManager.GetObject<MainSettings>("MainSettings", new MainSettings());
                var currentDatabaseName = currentMainSettings?.DatabaseName;
                databaseChangeRequiresRestart = !string.Equals(currentDatabaseName, databaseName, StringComparison.Ordinal);
                // Each section is fetched from the stored settings and only the edited properties
                // are overwritten, so its other properties keep their stored values when it is
                // serialized again.
                var mainSettings = userSettingsManager.GetObject<MainSettings>("MainSettings", new MainSettings());
                mainSettings.ThemeName = themeName;
                mainSettings.CultureName = cultureName;
                mainSettings.LayoutSizeName = layoutSizeName;
                mainSettings.DatabaseName = databaseName;
                settings["MainSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(mainSettings);

                var apiSettings = userSettingsManager.GetObject<ApiSettings>("ApiSettings", new ApiSettings());
                apiSettings.GoogleApiKey = googleApiKey;
                settings["ApiSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(apiSettings);

                var aiSettings = userSettingsManager.GetObject<AiSettings>("AiSettings", new AiSettings());
                aiSettings.OpenAIApiKey = openAIApiKey;
                settings["AiSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(aiSettings);

                var invoiceSettings = userSettingsManager.GetObject<InvoiceSettings>("InvoiceSettings", new InvoiceSettings());
                invoiceSettings.DefaultReceiptType = defaultReceiptType;
                invoiceSettings.DefaultPaymentType = defaultPaymentType;
                // A cleared shipment status is reset to Shipped here, whereas receipt type and
                // payment type are saved as they stand.
                invoiceSettings.DefaultShipmentStatus =
                    string.IsNullOrWhiteSpace(defaultShipmentStatus)
                        ? "Shipped"
                        : defaultShipmentStatus;
                invoiceSettings.DefaultInvoiceDocumentName = defaultInvoiceDocumentName;
                // A null printer name is stored as an empty string. On the next open, the scan
                // treats it as blank and fills it.
                invoiceSettings.DefaultInvoicePrinterName = defaultInvoicePrinterName ?? string.Empty;
                invoiceSettings.DefaultCashCaseDefinitionId = defaultCashCaseDefinitionId;
                invoiceSettings.DefaultCreditCardCaseDefinitionId = defaultCreditCardCaseDefinitionId;
                invoiceSettings.EnableInvoicePrintPreview = enableInvoicePrintPreview;
                invoiceSettings.NumberOfInvoiceCopiesToPrint = numberOfInvoiceCopiesToPrint;
                invoiceSettings.ConfirmOpenInvoiceOnLinkedTransactions = confirmOpenInvoiceOnLinkedTransactions;
                settings["InvoiceSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(invoiceSettings);

                var receiptSettings = userSettingsManager.GetObject<ReceiptSettings>("ReceiptSettings", new ReceiptSettings());
                receiptSettings.DefaultReceiptDocumentName = defaultReceiptDocumentName;
                receiptSettings.DefaultReceiptPrinterName = defaultReceiptPrinterName ?? string.Empty;
                receiptSettings.EnableReceiptPrintPreview = enableReceiptPrintPreview;
                receiptSettings.NumberOfReceiptCopiesToPrint = numberOfReceiptCopiesToPrint;
                settings["ReceiptSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(receiptSettings);

                var productSettings = userSettingsManager.GetObject<ProductSettings>("ProductSettings", new ProductSettings());
                productSettings.DefaultProductBarcodeDocumentName = defaultProductBarcodeDocumentName;
                productSettings.DefaultProductShelfLabelDocumentName = defaultProductShelfLabelDocumentName;
                productSettings.DefaultProductBarcodePrinterName = defaultProductBarcodePrinterName ?? string.Empty;
                productSettings.DefaultProductShelfLabelPrinterName = defaultProductShelfLabelPrinterName ?? string.Empty;
                productSettings.EnableProductBarcodePrintPreview = enableProductBarcodePrintPreview;
                productSettings.EnableProductShelfLabelPrintPreview = enableProductShelfLabelPrintPreview;
                productSettings.NumberOfProductBarcodeCopiesToPrint = numberOfProductBarcodeCopiesToPrint;
                productSettings.NumberOfProductShelfLabelCopiesToPrint = numberOfProductShelfLabelCopiesToPrint;
                settings["ProductSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(productSettings);

                var caseTransactionSettings = userSettingsManager.GetObject<CaseTransactionSettings>("CaseTransactionSettings", new CaseTransactionSettings());
                caseTransactionSettings.DefaultCaseTransactionGroupId = defaultCaseTransactionGroupId;
                caseTransactionSettings.ConfirmOpenCaseTransactionOnLinkedCustomerTransactions = confirmOpenCaseTransactionOnLinkedCustomerTransactions;
                settings["CaseTransactionSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(caseTransactionSettings);

                var scaleSettings = userSettingsManager.GetObject<ScaleSettings>("ScaleSettings", new ScaleSettings());
                scaleSettings.ScaleConnection = scaleConnection;
                scaleSettings.ScaleBrand = scaleBrand;
                // A null baud rate is stored as 9600.
                scaleSettings.ScaleBaudRate = scaleBaudRate ?? 9600;
                scaleSettings.ScalePortName = scalePortName;
                settings["ScaleSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(scaleSettings);

                var pcscSettings = userSettingsManager.GetObject<PcscSettings>("PcscSettings", new PcscSettings());
                pcscSettings.PcscConnection = pcscConnection;
                pcscSettings.PcscReaderName = pcscReaderName;
                settings["PcscSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(pcscSettings);

                var customerSettings = userSettingsManager.GetObject<CustomerSettings>("CustomerSettings", new CustomerSettings());
                // A cleared status is saved as Active, matching the load default.
                customerSettings.DefaultCustomerStatu = string.IsNullOrWhiteSpace(defaultCustomerStatu)
                    ? "Active"
                    : defaultCustomerStatu;
                customerSettings.DefaultAccountStatementDocumentName = defaultAccountStatementDocumentName;
                customerSettings.DefaultAccountStatementPrinterName = defaultAccountStatementPrinterName ?? string.Empty;
                customerSettings.EnableAccountStatementPrintPreview = enableAccountStatementPrintPreview;
                customerSettings.NumberOfAccountStatementCopiesToPrint = numberOfAccountStatementCopiesToPrint;
                settings["CustomerSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(customerSettings);

                var retailSettings = userSettingsManager.GetObject<RetailSettings>("RetailSettings", new RetailSettings());
                // Retail receipt type, payment type and shipment status are given their defaults
                // here the same way as on load.
                retailSettings.DefaultRetailReceiptType = string.IsNullOrWhiteSpace(defaultRetailReceiptType)
                    ? "SalesInvoice"
                    : defaultRetailReceiptType;
                retailSettings.DefaultRetailPaymentType = string.IsNullOrWhiteSpace(defaultRetailPaymentType)
                    ? "Cash"
                    : defaultRetailPaymentType;
                retailSettings.DefaultRetailShipmentStatus = string.IsNullOrWhiteSpace(defaultRetailShipmentStatus)
                    ? "Shipped"
                    : defaultRetailShipmentStatus;
                retailSettings.DefaultRetailCashCaseDefinitionId = defaultRetailCashCaseDefinitionId;
                retailSettings.DefaultRetailCreditCardCaseDefinitionId = defaultRetailCreditCardCaseDefinitionId;
                retailSettings.SecondaryRetailCreditCardCaseDefinitionId = secondaryRetailCreditCardCaseDefinitionId;
                retailSettings.DefaultRetailCustomerId = defaultRetailCustomerId;
                // Fiscal cash register and payment gateway values come from the sub-editors rather
                // than from fields of this class, and each editor produces its own settings JSON.
                retailSettings.DefaultFiscalCashRegisterEnabled = fcrSettings.DefaultFiscalCashRegisterEnabled;
                retailSettings.DefaultFiscalCashRegisterBrand = fcrSettings.DefaultFiscalCashRegisterBrand;
                retailSettings.DefaultFiscalCashRegisterModel = fcrSettings.DefaultFiscalCashRegisterModel;
                retailSettings.DefaultFiscalCashRegisterSettingsJson = fcrSettings.SerializeSettingsJson();
                retailSettings.DefaultPaymentGatewayEnabled = pspSettings.DefaultPaymentGatewayEnabled;
                retailSettings.DefaultPaymentGatewayProvider = pspSettings.DefaultPaymentGatewayProvider;
                retailSettings.DefaultPaymentGatewaySettingsJson = pspSettings.SerializeSettingsJson();
                // Frequent group values are copied slot by slot; ids may be null, and sizes are
                // already clamped.
                retailSettings.FrequentProductGroup1Id = frequentProductGroup1Id;
                retailSettings.FrequentProductGroup2Id = frequentProductGroup2Id;
                retailSettings.FrequentProductGroup3Id = frequentProductGroup3Id;
                retailSettings.FrequentProductGroup4Id = frequentProductGroup4Id;
                retailSettings.FrequentProductGroup5Id = frequentProductGroup5Id;
                retailSettings.FrequentProductGroup1ShowProductName = frequentProductGroup1ShowProductName;
                retailSettings.FrequentProductGroup2ShowProductName = frequentProductGroup2ShowProductName;
                retailSettings.FrequentProductGroup3ShowProductName = frequentProductGroup3ShowProductName;
                retailSettings.FrequentProductGroup4ShowProductName = frequentProductGroup4ShowProductName;
                retailSettings.FrequentProductGroup5ShowProductName = frequentProductGroup5ShowProductName;
                retailSettings.FrequentProductGroup1ShowProductCode = frequentProductGroup1ShowProductCode;
                retailSettings.FrequentProductGroup2ShowProductCode = frequentProductGroup2ShowProductCode;
                retailSettings.FrequentProductGroup3ShowProductCode = frequentProductGroup3ShowProductCode;
                retailSettings.FrequentProductGroup4ShowProductCode = frequentProductGroup4ShowProductCode;
                retailSettings.FrequentProductGroup5ShowProductCode = frequentProductGroup5ShowProductCode;
                retailSettings.FrequentProductGroup1ShowProductPrice = frequentProductGroup1ShowProductPrice;
                retailSettings.FrequentProductGroup2ShowProductPrice = frequentProductGroup2ShowProductPrice;
                retailSettings.FrequentProductGroup3ShowProductPrice = frequentProductGroup3ShowProductPrice;
                retailSettings.FrequentProductGroup4ShowProductPrice = frequentProductGroup4ShowProductPrice;
                retailSettings.FrequentProductGroup5ShowProductPrice = frequentProductGroup5ShowProductPrice;
                retailSettings.FrequentProductGroup1ShowProductImage = frequentProductGroup1ShowProductImage;
                retailSettings.FrequentProductGroup2ShowProductImage = frequentProductGroup2ShowProductImage;
                retailSettings.FrequentProductGroup3ShowProductImage = frequentProductGroup3ShowProductImage;
                retailSettings.FrequentProductGroup4ShowProductImage = frequentProductGroup4ShowProductImage;
                retailSettings.FrequentProductGroup5ShowProductImage = frequentProductGroup5ShowProductImage;
                retailSettings.FrequentProductGroup1ImageWidth = frequentProductGroup1ImageWidth;
                retailSettings.FrequentProductGroup1ImageHeight = frequentProductGroup1ImageHeight;
                retailSettings.FrequentProductGroup1ProductNameFontSize = frequentProductGroup1ProductNameFontSize;
                retailSettings.FrequentProductGroup1ProductCodeFontSize = frequentProductGroup1ProductCodeFontSize;
                retailSettings.FrequentProductGroup1ProductPriceFontSize = frequentProductGroup1ProductPriceFontSize;
                retailSettings.FrequentProductGroup2ImageWidth = frequentProductGroup2ImageWidth;
                retailSettings.FrequentProductGroup2ImageHeight = frequentProductGroup2ImageHeight;
                retailSettings.FrequentProductGroup2ProductNameFontSize = frequentProductGroup2ProductNameFontSize;
                retailSettings.FrequentProductGroup2ProductCodeFontSize = frequentProductGroup2ProductCodeFontSize;
                retailSettings.FrequentProductGroup2ProductPriceFontSize = frequentProductGroup2ProductPriceFontSize;
                retailSettings.FrequentProductGroup3ImageWidth = frequentProductGroup3ImageWidth;
                retailSettings.FrequentProductGroup3ImageHeight = frequentProductGroup3ImageHeight;
                retailSettings.FrequentProductGroup3ProductNameFontSize = frequentProductGroup3ProductNameFontSize;
                retailSettings.FrequentProductGroup3ProductCodeFontSize = frequentProductGroup3ProductCodeFontSize;
                retailSettings.FrequentProductGroup3ProductPriceFontSize = frequentProductGroup3ProductPriceFontSize;
                retailSettings.FrequentProductGroup4ImageWidth = frequentProductGroup4ImageWidth;
                retailSettings.FrequentProductGroup4ImageHeight = frequentProductGroup4ImageHeight;
                retailSettings.FrequentProductGroup4ProductNameFontSize = frequentProductGroup4ProductNameFontSize;
                retailSettings.FrequentProductGroup4ProductCodeFontSize = frequentProductGroup4ProductCodeFontSize;
                retailSettings.FrequentProductGroup4ProductPriceFontSize = frequentProductGroup4ProductPriceFontSize;
                retailSettings.FrequentProductGroup5ImageWidth = frequentProductGroup5ImageWidth;
                retailSettings.FrequentProductGroup5ImageHeight = frequentProductGroup5ImageHeight;
                retailSettings.FrequentProductGroup5ProductNameFontSize = frequentProductGroup5ProductNameFontSize;
                retailSettings.FrequentProductGroup5ProductCodeFontSize = frequentProductGroup5ProductCodeFontSize;
                retailSettings.FrequentProductGroup5ProductPriceFontSize = frequentProductGroup5ProductPriceFontSize;
                settings["RetailSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(retailSettings);

                // The layout section uses a differently named local variable but is saved under
                // the same key it was loaded from.
                var savedLayoutSettings = userSettingsManager.GetObject<LayoutSettings>("LayoutSettings", new LayoutSettings());
                savedLayoutSettings.AllowInlineEditing = allowInlineEditing;
                savedLayoutSettings.ValidateListInlineEditing = validateListInlineEditing;
                savedLayoutSettings.SearchPanelHorizontalAlignment = searchPanelHorizontalAlignment;
                savedLayoutSettings.SearchPanelPosition = searchPanelPosition;
                settings["LayoutSettings"] = System.Text.Json.JsonSerializer.SerializeToNode(savedLayoutSettings);

                // A failure here propagates out of the task and, because the task is awaited, out
                // of OnSaveSettings.
                userSettingsManager.SaveSettings(settings);
            });
        }

        public string GoogleApiKey
        {
            get => googleApiKey;
            set => SetProperty(ref googleApiKey, value);
        }

        public string OpenAIApiKey
        {
            get => openAIApiKey;
            set => SetProperty(ref openAIApiKey, value);
        }

        public IReadOnlyList<string> AvailableDatabases => availableDatabases;

        /// <summary>
        /// Changing this has no effect until save, where a difference from the stored name triggers
        /// the restart prompt.
        /// </summary>
        public string DatabaseName
        {
            get => databaseName;
            set => SetProperty(ref databaseName, value);
        }

        /// <summary>
        /// Clearing this is not undone at save time; the blank value is saved as is.
        /// </summary>
        public string DefaultReceiptType
        {
            get => defaultReceiptType;
            set => SetProperty(ref defaultReceiptType, value);
        }

        public string DefaultPaymentType
        {
            get => defaultPaymentType;
            set => SetProperty(ref defaultPaymentType, value);
        }

        /// <summary>
        /// Clearing this is undone at save time, when a blank value becomes Shipped.
        /// </summary>
        public string DefaultShipmentStatus
        {
            get => defaultShipmentStatus;
            set => SetProperty(ref defaultShipmentStatus, value);
        }

        /// <summary>
        /// Saved as entered, even when blank; the menu lists offer template file names as their
        /// keys.
        /// </summary>
        public string DefaultInvoiceDocumentName
        {
            get => defaultInvoiceDocumentName;
            set => SetProperty(ref defaultInvoiceDocumentName, value);
        }

        public string DefaultReceiptDocumentName
        {
            get => defaultReceiptDocumentName;
            set => SetProperty(ref defaultReceiptDocumentName, value);
        }

        public string DefaultProductBarcodeDocumentName
        {
            get => defaultProductBarcodeDocumentName;
            set => SetProperty(ref defaultProductBarcodeDocumentName, value);
        }

        public string DefaultProductShelfLabelDocumentName
        {
            get => defaultProductShelfLabelDocumentName;
            set => SetProperty(ref defaultProductShelfLabelDocumentName, value);
        }

        /// <summary>
        /// Each scan replaces this list, with a change notification, rather than mutating it.
        /// </summary>
        public IReadOnlyList<string> AvailablePrinters => availablePrinters;

        public IReadOnlyList<PrinterListItem> AvailablePrinterItems => availablePrinterItems;

        /// <summary>
        /// Also set by the printer scan when blank; the setter raises the notification in both
        /// cases.
        /// </summary>
        public string DefaultInvoicePrinterName
        {
            get => defaultInvoicePrinterName;
            set => SetProperty(ref defaultInvoicePrinterName, value);
        }

        public string DefaultReceiptPrinterName
        {
            get => defaultReceiptPrinterName;
            set => SetProperty(ref defaultReceiptPrinterName, value);
        }

        public string DefaultProductBarcodePrinterName
        {
            get => defaultProductBarcodePrinterName;
            set => SetProperty(ref defaultProductBarcodePrinterName, value);
        }

        public string DefaultProductShelfLabelPrinterName
        {
            get => defaultProductShelfLabelPrinterName;
            set => SetProperty(ref defaultProductShelfLabelPrinterName, value);
        }

        public bool EnableInvoicePrintPreview
        {
            get => enableInvoicePrintPreview;
            set => SetProperty(ref enableInvoicePrintPreview, value);
        }

        public bool EnableReceiptPrintPreview
        {
            get => enableReceiptPrintPreview;
            set => SetProperty(ref enableReceiptPrintPreview, value);
        }

        public bool EnableProductBarcodePrintPreview
        {
            get => enableProductBarcodePrintPreview;
            set => SetProperty(ref enableProductBarcodePrintPreview, value);
        }

        public bool EnableProductShelfLabelPrintPreview
        {
            get => enableProductShelfLabelPrintPreview;
            set => SetProperty(ref enableProductShelfLabelPrintPreview, value);
        }

        /// <summary>
        /// No range check is made; SetProperty stores any integer.
        /// </summary>
        public int NumberOfInvoiceCopiesToPrint
        {
            get => numberOfInvoiceCopiesToPrint;
            set => SetProperty(ref numberOfInvoiceCopiesToPrint, value);
        }

        public int NumberOfReceiptCopiesToPrint
        {
            get => numberOfReceiptCopiesToPrint;
            set => SetProperty(ref numberOfReceiptCopiesToPrint, value);
        }

        public int NumberOfProductBarcodeCopiesToPrint
        {
            get => numberOfProductBarcodeCopiesToPrint;
            set => SetProperty(ref numberOfProductBarcodeCopiesToPrint, value);
        }

        public int NumberOfProductShelfLabelCopiesToPrint
        {
            get => numberOfProductShelfLabelCopiesToPrint;
            set => SetProperty(ref numberOfProductShelfLabelCopiesToPrint, value);
        }

        public string DefaultAccountStatementDocumentName
        {
            get => defaultAccountStatementDocumentName;
            set => SetProperty(ref defaultAccountStatementDocumentName, value);
        }

        public string DefaultAccountStatementPrinterName
        {
            get => defaultAccountStatementPrinterName;
            set => SetProperty(ref defaultAccountStatementPrinterName, value);
        }

        public bool EnableAccountStatementPrintPreview
        {
            get => enableAccountStatementPrintPreview;
            set => SetProperty(ref enableAccountStatementPrintPreview, value);
        }

        public int NumberOfAccountStatementCopiesToPrint
        {
            get => numberOfAccountStatementCopiesToPrint;
            set => SetProperty(ref numberOfAccountStatementCopiesToPrint, value);
        }

        /// <summary>
        /// Despite the name lacking an Invoice prefix, this list holds the invoice templates.
        /// </summary>
        public IReadOnlyList<SimpleMenuItem> ReportDocumentMenuItems => invoiceDocumentMenuItems;
        public IReadOnlyList<SimpleMenuItem> ReceiptReportDocumentMenuItems => receiptDocumentMenuItems;
        public IReadOnlyList<SimpleMenuItem> ProductBarcodeReportDocumentMenuItems => productBarcodeDocumentMenuItems;
        public IReadOnlyList<SimpleMenuItem> ProductShelfLabelReportDocumentMenuItems => productShelfLabelDocumentMenuItems;
        public IReadOnlyList<SimpleMenuItem> AccountStatementReportDocumentMenuItems => accountStatementDocumentMenuItems;
        public IReadOnlyList<SimpleMenuItem> SearchPanelHorizontalAlignmentItems => searchPanelHorizontalAlignmentItems;
        public IReadOnlyList<SimpleMenuItem> SearchPanelPositionItems => searchPanelPositionItems;

        /// <summary>
        /// Keys are the four values NormalizeSearchPanelHorizontalAlignment accepts, and headers
        /// come from resource keys. A new choice added here also needs adding to that normalizer,
        /// or selecting it would be reset to Left.
        /// </summary>
        private IReadOnlyList<SimpleMenuItem> CreateSearchPanelHorizontalAlignmentItems()
        {
            return new[]
            {
                new SimpleMenuItem { Key = "Left", Header = L["SearchPanelHorizontalAlignment_Left"] },
                new SimpleMenuItem { Key = "Center", Header = L["SearchPanelHorizontalAlignment_Center"] },
                new SimpleMenuItem { Key = "Right", Header = L["SearchPanelHorizontalAlignment_Right"] },
                new SimpleMenuItem { Key = "Stretch", Header = L["SearchPanelHorizontalAlignment_Stretch"] }
            };
        }

        /// <summary>
        /// Same pairing with NormalizeSearchPanelPosition, which maps any other key to Default.
        /// </summary>
        private IReadOnlyList<SimpleMenuItem> CreateSearchPanelPositionItems()
        {
            return new[]
            {
                new SimpleMenuItem { Key = "Default", Header = L["SearchPanelPosition_Default"] },
                new SimpleMenuItem { Key = "OverGroupPanel", Header = L["SearchPanelPosition_OverGroupPanel"] }
            };
        }

        /// <summary>
        /// Finds the first file group whose GroupType is ReportTemplates, then queries five lists
        /// of files in that group by file name prefix. Each file becomes a menu item keyed by file
        /// name, headed by its title and valued by its id.
        /// </summary>
        private async Task LoadReportDocumentMenuItemsAsync()
        {
            try
            {
                var reportTemplatesFileGroup = await HostManager
                    .GetRequiredService<IFileGroupDataService>()
                    .FirstOrDefaultAsync(w => w.GroupType == "ReportTemplates");
                // If no group is found, the lists stay empty and no notification is raised.
                reportTemplatesFileGroup.TryGetData(out var fileGroup);
                if (fileGroup == null)
                    return;

                var fileService = HostManager.GetRequiredService<IFileDataService>();

                // StartsWith makes this a prefix match, so for example Invoice and InvoiceA4 both
                // land here. The five queries run one after another, not in parallel.
                var invoiceFilesRes = await fileService
                    .GetListAsync(w => w.FileName.StartsWith("Invoice")
                                       && w.FileGroupId == fileGroup.Id);
                invoiceFilesRes.TryGetData(out var invoiceFiles);
                invoiceDocumentMenuItems = invoiceFiles.Select(file => new SimpleMenuItem
                {
                    Key = file.FileName,
                    Header = file.FileTitle,
                    Value = file.Id
                }).ToList();
                var receiptFilesRes = await fileService
                    .GetListAsync(w => w.FileName.StartsWith("Receipt")
                                       && w.FileGroupId == fileGroup.Id);
                receiptFilesRes.TryGetData(out var receiptFiles);
                receiptDocumentMenuItems = receiptFiles.Select(file => new SimpleMenuItem
                {
                    Key = file.FileName,
                    Header = file.FileTitle,
                    Value = file.Id
                }).ToList();
                var productBarcodeFilesRes = await fileService
                    .GetListAsync(w => w.FileName.StartsWith("ProductBarcode")
                                       && w.FileGroupId == fileGroup.Id);
                productBarcodeFilesRes.TryGetData(out var productBarcodeFiles);
                productBarcodeDocumentMenuItems = productBarcodeFiles.Select(file => new SimpleMenuItem
                {
                    Key = file.FileName,
                    Header = file.FileTitle,
                    Value = file.Id
                }).ToList();
                var productShelfLabelFilesRes = await fileService
                    .GetListAsync(w => w.FileName.StartsWith("ProductShelfLabel")
                                       && w.FileGroupId == fileGroup.Id);
                productShelfLabelFilesRes.TryGetData(out var productShelfLabelFiles);
                productShelfLabelDocumentMenuItems = productShelfLabelFiles.Select(file => new SimpleMenuItem
                {
                    Key = file.FileName,
                    Header = file.FileTitle,
                    Value = file.Id
                }).ToList();
                var accountStatementFilesRes = await fileService
                    .GetListAsync(w => w.FileName.StartsWith("AccountStatement")
                                       && w.FileGroupId == fileGroup.Id);
                accountStatementFilesRes.TryGetData(out var accountStatementFiles);
                accountStatementDocumentMenuItems = accountStatementFiles.Select(file => new SimpleMenuItem
                {
                    Key = file.FileName,
                    Header = file.FileTitle,
                    Value = file.Id
                }).ToList();

                // All five notifications are raised together after every list is assigned. An
                // exception earlier ends the method through the catch, and these calls are
                // skipped.
                OnPropertyChanged(nameof(ReportDocumentMenuItems));
                OnPropertyChanged(nameof(ReceiptReportDocumentMenuItems));
                OnPropertyChanged(nameof(ProductBarcodeReportDocumentMenuItems));
                OnPropertyChanged(nameof(ProductShelfLabelReportDocumentMenuItems));
                OnPropertyChanged(nameof(AccountStatementReportDocumentMenuItems));
            }
            catch
            {
                // Report template list is optional in settings screen.
            }
        }

        /// <summary>
        /// Loaded with the ApplicationSettings fallback and saved back to InvoiceSettings. After a
        /// non-null, non-zero value is saved, the fallback is no longer consulted on later loads.
        /// </summary>
        public int? DefaultCashCaseDefinitionId
        {
            get => defaultCashCaseDefinitionId;
            set => SetProperty(ref defaultCashCaseDefinitionId, value);
        }

        public int? DefaultCreditCardCaseDefinitionId
        {
            get => defaultCreditCardCaseDefinitionId;
            set => SetProperty(ref defaultCreditCardCaseDefinitionId, value);
        }

        /// <summary>
        /// A null here is saved as null; on load, both null and 0 become null.
        /// </summary>
        public int? DefaultCaseTransactionGroupId
        {
            get => defaultCaseTransactionGroupId;
            set => SetProperty(ref defaultCaseTransactionGroupId, value);
        }

        public string DefaultRetailReceiptType
        {
            get => defaultRetailReceiptType;
            set => SetProperty(ref defaultRetailReceiptType, value);
        }

        public string DefaultRetailPaymentType
        {
            get => defaultRetailPaymentType;
            set => SetProperty(ref defaultRetailPaymentType, value);
        }

        public string DefaultRetailShipmentStatus
        {
            get => defaultRetailShipmentStatus;
            set => SetProperty(ref defaultRetailShipmentStatus, value);
        }

        /// <summary>
        /// Once a non-null value is saved, this id no longer follows the invoice cash id on later
        /// loads.
        /// </summary>
        public int? DefaultRetailCashCaseDefinitionId
        {
            get => defaultRetailCashCaseDefinitionId;
            set => SetProperty(ref defaultRetailCashCaseDefinitionId, value);
        }

        public int? DefaultRetailCreditCardCaseDefinitionId
        {
            get => defaultRetailCreditCardCaseDefinitionId;
            set => SetProperty(ref defaultRetailCreditCardCaseDefinitionId, value);
        }

        public int? SecondaryRetailCreditCardCaseDefinitionId
        {
            get => secondaryRetailCreditCardCaseDefinitionId;
            set => SetProperty(ref secondaryRetailCreditCardCaseDefinitionId, value);
        }

        public int? DefaultRetailCustomerId
        {
            get => defaultRetailCustomerId;
            set => SetProperty(ref defaultRetailCustomerId, value);
        }

        /// <summary>
        /// A 0 entered here is saved as 0 but comes back as null on the next load.
        /// </summary>
        public int? FrequentProductGroup1Id
        {
            get => frequentProductGroup1Id;
            set => SetProperty(ref frequentProductGroup1Id, value);
        }

        public int? FrequentProductGroup2Id
        {
            get => frequentProductGroup2Id;
            set => SetProperty(ref frequentProductGroup2Id, value);
        }

        public int? FrequentProductGroup3Id
        {
            get => frequentProductGroup3Id;
            set => SetProperty(ref frequentProductGroup3Id, value);
        }

        public int? FrequentProductGroup4Id
        {
            get => frequentProductGroup4Id;
            set => SetProperty(ref frequentProductGroup4Id, value);
        }

        public int? FrequentProductGroup5Id
        {
            get => frequentProductGroup5Id;
            set => SetProperty(ref frequentProductGroup5Id, value);
        }

        public bool FrequentProductGroup1ShowProductName
        {
            get => frequentProductGroup1ShowProductName;
            set => SetProperty(ref frequentProductGroup1ShowProductName, value);
        }

        public bool FrequentProductGroup2ShowProductName
        {
            get => frequentProductGroup2ShowProductName;
            set => SetProperty(ref frequentProductGroup2ShowProductName, value);
        }

        public bool FrequentProductGroup3ShowProductName
        {
            get => frequentProductGroup3ShowProductName;
            set => SetProperty(ref frequentProductGroup3ShowProductName, value);
        }

        public bool FrequentProductGroup4ShowProductName
        {
            get => frequentProductGroup4ShowProductName;
            set => SetProperty(ref frequentProductGroup4ShowProductName, value);
        }

        public bool FrequentProductGroup5ShowProductName
        {
            get => frequentProductGroup5ShowProductName;
            set => SetProperty(ref frequentProductGroup5ShowProductName, value);
        }

        public bool FrequentProductGroup1ShowProductCode
        {
            get => frequentProductGroup1ShowProductCode;
            set => SetProperty(ref frequentProductGroup1ShowProductCode, value);
        }

        public bool FrequentProductGroup2ShowProductCode
        {
            get => frequentProductGroup2ShowProductCode;
            set => SetProperty(ref frequentProductGroup2ShowProductCode, value);
        }

        public bool FrequentProductGroup3ShowProductCode
        {
            get => frequentProductGroup3ShowProductCode;
            set => SetProperty(ref frequentProductGroup3ShowProductCode, value);
        }

        public bool FrequentProductGroup4ShowProductCode
        {
            get => frequentProductGroup4ShowProductCode;
            set => SetProperty(ref frequentProductGroup4ShowProductCode, value);
        }

        public bool FrequentProductGroup5ShowProductCode
        {
            get => frequentProductGroup5ShowProductCode;
            set => SetProperty(ref frequentProductGroup5ShowProductCode, value);
        }

        public bool FrequentProductGroup1ShowProductPrice
        {
            get => frequentProductGroup1ShowProductPrice;
            set => SetProperty(ref frequentProductGroup1ShowProductPrice, value);
        }

        public bool FrequentProductGroup2ShowProductPrice
        {
            get => frequentProductGroup2ShowProductPrice;
            set => SetProperty(ref frequentProductGroup2ShowProductPrice, value);
        }

        public bool FrequentProductGroup3ShowProductPrice
        {
            get => frequentProductGroup3ShowProductPrice;
            set => SetProperty(ref frequentProductGroup3ShowProductPrice, value);
        }

        public bool FrequentProductGroup4ShowProductPrice
        {
            get => frequentProductGroup4ShowProductPrice;
            set => SetProperty(ref frequentProductGroup4ShowProductPrice, value);
        }

        public bool FrequentProductGroup5ShowProductPrice
        {
            get => frequentProductGroup5ShowProductPrice;
            set => SetProperty(ref frequentProductGroup5ShowProductPrice, value);
        }

        public bool FrequentProductGroup1ShowProductImage
        {
            get => frequentProductGroup1ShowProductImage;
            set => SetProperty(ref frequentProductGroup1ShowProductImage, value);
        }

        public bool FrequentProductGroup2ShowProductImage
        {
            get => frequentProductGroup2ShowProductImage;
            set => SetProperty(ref frequentProductGroup2ShowProductImage, value);
        }

        public bool FrequentProductGroup3ShowProductImage
        {
            get => frequentProductGroup3ShowProductImage;
            set => SetProperty(ref frequentProductGroup3ShowProductImage, value);
        }

        public bool FrequentProductGroup4ShowProductImage
        {
            get => frequentProductGroup4ShowProductImage;
            set => SetProperty(ref frequentProductGroup4ShowProductImage, value);
        }

        public bool FrequentProductGroup5ShowProductImage
        {
            get => frequentProductGroup5ShowProductImage;
            set => SetProperty(ref frequentProductGroup5ShowProductImage, value);
        }

        /// <summary>
        /// The setter stores the clamped value, so setting 30 stores 64. If the field already holds
        /// 64, SetProperty sees no change and raises no notification.
        /// </summary>
        public int FrequentProductGroup1ImageWidth
        {
            get => frequentProductGroup1ImageWidth;
            set => SetProperty(ref frequentProductGroup1ImageWidth, NormalizeRetailImageSize(value));
        }

        public int FrequentProductGroup1ImageHeight
        {
            get => frequentProductGroup1ImageHeight;
            set => SetProperty(ref frequentProductGroup1ImageHeight, NormalizeRetailImageSize(value));
        }

        /// <summary>
        /// Font sizes clamp to 8..72 the same way; for example, 100 is stored as 72.
        /// </summary>
        public int FrequentProductGroup1ProductNameFontSize
        {
            get => frequentProductGroup1ProductNameFontSize;
            set => SetProperty(ref frequentProductGroup1ProductNameFontSize, NormalizeRetailFontSize(value));
        }

        public int FrequentProductGroup1ProductCodeFontSize
        {
            get => frequentProductGroup1ProductCodeFontSize;
            set => SetProperty(ref frequentProductGroup1ProductCodeFontSize, NormalizeRetailFontSize(value));
        }

        public int FrequentProductGroup1ProductPriceFontSize
        {
            get => frequentProductGroup1ProductPriceFontSize;
            set => SetProperty(ref frequentProductGroup1ProductPriceFontSize, NormalizeRetailFontSize(value));
        }

        public int FrequentProductGroup2ImageWidth
        {
            get => frequentProductGroup2ImageWidth;
            set => SetProperty(ref frequentProductGroup2ImageWidth, NormalizeRetailImageSize(value));
        }

        public int FrequentProductGroup2ImageHeight
        {
            get => frequentProductGroup2ImageHeight;
            set => SetProperty(ref frequentProductGroup2ImageHeight, NormalizeRetailImageSize(value));
        }

        public int FrequentProductGroup2ProductNameFontSize
        {
            get => frequentProductGroup2ProductNameFontSize;
            set => SetProperty(ref frequentProductGroup2ProductNameFontSize, NormalizeRetailFontSize(value));
        }

        public int FrequentProductGroup2ProductCodeFontSize
        {
            get => frequentProductGroup2ProductCodeFontSize;
            set => SetProperty(ref frequentProductGroup2ProductCodeFontSize, NormalizeRetailFontSize(value));
        }

        public int FrequentProductGroup2ProductPriceFontSize
        {
            get => frequentProductGroup2ProductPriceFontSize;
            set => SetProperty(ref frequentProductGroup2ProductPriceFontSize, NormalizeRetailFontSize(value));
        }

        public int FrequentProductGroup3ImageWidth
        {
            get => frequentProductGroup3ImageWidth;
            set => SetProperty(ref frequentProductGroup3ImageWidth, NormalizeRetailImageSize(value));
        }

        public int FrequentProductGroup3ImageHeight
        {
            get => frequentProductGroup3ImageHeight;
            set => SetProperty(ref frequentProductGroup3ImageHeight, NormalizeRetailImageSize(value));
        }

        public int FrequentProductGroup3ProductNameFontSize
        {
            get => frequentProductGroup3ProductNameFontSize;
            set => SetProperty(ref frequentProductGroup3ProductNameFontSize, NormalizeRetailFontSize(value));
        }

        public int FrequentProductGroup3ProductCodeFontSize
        {
            get => frequentProductGroup3ProductCodeFontSize;
            set => SetProperty(ref frequentProductGroup3ProductCodeFontSize, NormalizeRetailFontSize(value));
        }

        public int FrequentProductGroup3ProductPriceFontSize
        {
            get => frequentProductGroup3ProductPriceFontSize;
            set => SetProperty(ref frequentProductGroup3ProductPriceFontSize, NormalizeRetailFontSize(value));
        }

        public int FrequentProductGroup4ImageWidth
        {
            get => frequentProductGroup4ImageWidth;
            set => SetProperty(ref frequentProductGroup4ImageWidth, NormalizeRetailImageSize(value));
        }

        public int FrequentProductGroup4ImageHeight
        {
            get => frequentProductGroup4ImageHeight;
            set => SetProperty(ref frequentProductGroup4ImageHeight, NormalizeRetailImageSize(value));
        }

        public int FrequentProductGroup4ProductNameFontSize
        {
            get => frequentProductGroup4ProductNameFontSize;
            set => SetProperty(ref frequentProductGroup4ProductNameFontSize, NormalizeRetailFontSize(value));
        }

        public int FrequentProductGroup4ProductCodeFontSize
        {
            get => frequentProductGroup4ProductCodeFontSize;
            set => SetProperty(ref frequentProductGroup4ProductCodeFontSize, NormalizeRetailFontSize(value));
        }

        public int FrequentProductGroup4ProductPriceFontSize
        {
            get => frequentProductGroup4ProductPriceFontSize;
            set => SetProperty(ref frequentProductGroup4ProductPriceFontSize, NormalizeRetailFontSize(value));
        }

        public int FrequentProductGroup5ImageWidth
        {
            get => frequentProductGroup5ImageWidth;
            set => SetProperty(ref frequentProductGroup5ImageWidth, NormalizeRetailImageSize(value));
        }

        public int FrequentProductGroup5ImageHeight
        {
            get => frequentProductGroup5ImageHeight;
            set => SetProperty(ref frequentProductGroup5ImageHeight, NormalizeRetailImageSize(value));
        }

        public int FrequentProductGroup5ProductNameFontSize
        {
            get => frequentProductGroup5ProductNameFontSize;
            set => SetProperty(ref frequentProductGroup5ProductNameFontSize, NormalizeRetailFontSize(value));
        }

        public int FrequentProductGroup5ProductCodeFontSize
        {
            get => frequentProductGroup5ProductCodeFontSize;
            set => SetProperty(ref frequentProductGroup5ProductCodeFontSize, NormalizeRetailFontSize(value));
        }

        public int FrequentProductGroup5ProductPriceFontSize
        {
            get => frequentProductGroup5ProductPriceFontSize;
            set => SetProperty(ref frequentProductGroup5ProductPriceFontSize, NormalizeRetailFontSize(value));
        }

        /// <summary>
        /// A blank value is replaced with Active on load and on save, not in this setter.
        /// </summary>
        public string DefaultCustomerStatu
        {
            get => defaultCustomerStatu;
            set => SetProperty(ref defaultCustomerStatu, value);
        }

        /// <summary>
        /// Null becomes 90, then the value is clamped to 64..512. For example, null gives 90, 10
        /// gives 64, 700 gives 512 and 128 stays 128.
        /// </summary>
        private static int NormalizeRetailImageSize(int? value)
        {
            var size = value ?? 90;
            if (size < 64)
                return 64;

            return size > 512 ? 512 : size;
        }

        /// <summary>
        /// Null becomes 11, then the value is clamped to 8..72. For example, null gives 11, 4 gives
        /// 8, 90 gives 72 and 14 stays 14.
        /// </summary>
        private static int NormalizeRetailFontSize(int? value)
        {
            var size = value ?? 11;
            if (size < 8)
                return 8;

            return size > 72 ? 72 : size;
        }

        /// <summary>
        /// Case-sensitive match against the four keys in SearchPanelHorizontalAlignmentItems. Null,
        /// unknown or differently cased text becomes Left; for example, right becomes Left.
        /// </summary>
        private static string NormalizeSearchPanelHorizontalAlignment(string value) =>
            value is "Left" or "Center" or "Right" or "Stretch" ? value : "Left";

        /// <summary>
        /// Accepts only Default or OverGroupPanel; anything else, null included, becomes Default.
        /// </summary>
        private static string NormalizeSearchPanelPosition(string value) =>
            value is "Default" or "OverGroupPanel" ? value : "Default";

        public bool ConfirmOpenInvoiceOnLinkedTransactions
        {
            get => confirmOpenInvoiceOnLinkedTransactions;
            set => SetProperty(ref confirmOpenInvoiceOnLinkedTransactions, value);
        }

        public bool ConfirmOpenCaseTransactionOnLinkedCustomerTransactions
        {
            get => confirmOpenCaseTransactionOnLinkedCustomerTransactions;
            set => SetProperty(ref confirmOpenCaseTransactionOnLinkedCustomerTransactions, value);
        }

        /// <summary>
        /// SetProperty reports whether the value changed. Only a change to true forces validation
        /// on; turning editing off leaves validation where it is.
        /// </summary>
        public bool AllowInlineEditing
        {
            get => allowInlineEditing;
            set
            {
                if (SetProperty(ref allowInlineEditing, value) && value)
                {
                    ValidateListInlineEditing = true;
                }
            }
        }

        /// <summary>
        /// While inline editing is allowed, any incoming value is replaced by true, so validation
        /// cannot be switched off until editing is disallowed. For example, with AllowInlineEditing
        /// true, setting false keeps true.
        /// </summary>
        public bool ValidateListInlineEditing
        {
            get => validateListInlineEditing;
            set
            {
                if (AllowInlineEditing)
                {
                    value = true;
                }

                SetProperty(ref validateListInlineEditing, value);
            }
        }

        /// <summary>
        /// Incoming values pass through the normalizer, so a binding can never store a key outside
        /// the offered list.
        /// </summary>
        public string SearchPanelHorizontalAlignment
        {
            get => searchPanelHorizontalAlignment;
            set => SetProperty(ref searchPanelHorizontalAlignment, NormalizeSearchPanelHorizontalAlignment(value));
        }

        public string SearchPanelPosition
        {
            get => searchPanelPosition;
            set => SetProperty(ref searchPanelPosition, NormalizeSearchPanelPosition(value));
        }

        /// <summary>
        /// Applies the theme through DevExpress ApplicationThemeHelper immediately, between setting
        /// IsLoading to true and back to false. The name reaches MainSettings only when
        /// SaveSettings runs.
        /// </summary>
        public string ThemeName
        {
            get => themeName;
            set { IsLoading = true; SetProperty(ref themeName, value); DevExpress.Xpf.Core.ApplicationThemeHelper.ApplicationThemeName = value; IsLoading = false; }
        }

        /// <summary>
        /// Acts only on an actual change. ChangeCulture runs before the field is updated, so
        /// listeners notified by SetProperty already see the new culture in effect. If
        /// ChangeCulture throws, the field keeps the old name.
        /// </summary>
        public string CultureName
        {
            get => cultureName;
            set
            {
                if (cultureName != value)
                {
                    CultureManager.ChangeCulture(value);
                    SetProperty(ref cultureName, value);
                }
            }
        }

        /// <summary>
        /// Same pattern with LayoutSizeManager.ChangeLayoutSize; because the constructor writes the
        /// field directly, opening the dialog does not call it.
        /// </summary>
        public string LayoutSizeName
        {
            get => layoutSizeName;
            set
            {
                if (layoutSizeName != value)
                {
                    LayoutSizeManager.ChangeLayoutSize(value);
                    SetProperty(ref layoutSizeName, value);
                }
            }
        }
        /// <summary>
        /// The reader dialog updates only the reader name, never this flag.
        /// </summary>
        public bool PcscConnection { get => pcscConnection; set => SetProperty(ref pcscConnection, value); }
        public string PcscReaderName { get => pcscReaderName; set => SetProperty(ref pcscReaderName, value); }

        /// <summary>
        /// Opens the reader monitor as a modal window: its save event copies the selected reader's
        /// name into PcscReaderName, and its closing event closes the window. Initialize must
        /// produce a PcscMonitorViewModel; otherwise cvm is null and the next line throws.
        /// </summary>
        public async Task OnPcscConfig()
        {
            var window = new SimpleWindow();
            var vm = new SimpleWindowViewModel();
            window.DataContext = vm;
            vm.Initialize("PcscMonitor");
            var cvm = vm.CurrentViewModel as PcscMonitorViewModel;
            cvm.Closing += (s, e) => window.Close();
            // Reads SelectedReader at the moment the event fires, not when the handler is
            // attached.
            cvm.SaveConfigEvent += (s, e) => PcscReaderName = cvm.SelectedReader.Name;
            ((DevExpress.Xpf.Core.ThemedWindow)window).SetDialogOptions(cvm.SimpleDialogOptions, ApplicationSettings.LayoutSize);
            // Dirty flags are cleared after the window is wired and sized, so it opens in an
            // unmodified state.
            cvm.SetIsDirty(false);
            vm.SetIsDirty(false);
            // ShowDialog blocks until the window closes, and the trailing await completes at once,
            // so the command finishes only after the window is gone.
            window.ShowDialog();
            await System.Threading.Tasks.Task.CompletedTask;
        }

        public bool ScaleConnection { get => scaleConnection; set => SetProperty(ref scaleConnection, value); }
        public string ScaleBrand { get => scaleBrand; set => SetProperty(ref scaleBrand, value); }
        /// <summary>
        /// Nullable here; both the scale dialog and the save path substitute 9600 for null.
        /// </summary>
        public int? ScaleBaudRate { get => scaleBaudRate; set => SetProperty(ref scaleBaudRate, value); }
        public string ScalePortName { get => scalePortName; set => SetProperty(ref scalePortName, value); }

        // Commands
        public IAsyncCommand SaveSettings { get; }
        public IAsyncCommand LoadImage { get; }
        public IAsyncCommand PcscConfig { get; }
        public IAsyncCommand ScaleConfig { get; }

        /// <summary>
        /// Opens the weight monitor modally, pre-filled with the current brand, baud rate and port.
        /// Its save event copies those three choices back through the setters.
        /// </summary>
        public async Task OnScaleConfig()
        {
            var mainView = new Obmerio.Wpf.Windows.SimpleWindow();
            var vm = new SimpleWindowViewModel();
            mainView.DataContext = vm;
            vm.Initialize("WeightMonitor");
            // Same requirement as the reader dialog: any view model other than
            // WeightMonitorViewModel makes cvm null, and the next line throws.
            var cvm = vm.CurrentViewModel as WeightMonitorViewModel;
            cvm.Closing += (s, e) => mainView.Close();
            cvm.SaveConfigEvent += (s, e) =>
            {
                ScaleBrand = cvm.Model.SelectedScaleBrand;
                ScaleBaudRate = cvm.Model.SelectedBaudRate;
                ScalePortName = cvm.Model.SelectedComPort;
            };
            ((DevExpress.Xpf.Core.ThemedWindow)mainView).SetDialogOptions(cvm.SimpleDialogOptions, ApplicationSettings.LayoutSize);
            // Apply saved settings before showing
            cvm.Model.SelectedScaleBrand = ScaleBrand;
            // Current values are pushed into the dialog model before the dirty flags are cleared,
            // so these assignments happen before the window is marked unmodified; a null baud rate
            // is shown as 9600.
            cvm.Model.SelectedBaudRate = ScaleBaudRate ?? 9600;
            cvm.Model.SelectedComPort = ScalePortName;
            cvm.SetIsDirty(false);
            vm.SetIsDirty(false);
            mainView.ShowDialog();
            await System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
