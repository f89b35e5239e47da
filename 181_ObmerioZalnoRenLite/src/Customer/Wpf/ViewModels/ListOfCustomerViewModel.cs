/*
 * Drives the customer list screen: it loads customer rows through the app service, normalises each
 * row's legal type and, when inline editing validation is switched on, attaches settings-driven
 * validation rules to every row. Commands open related lists (transactions, files, stock
 * transactions, installments) filtered to the selected customer, and print an account statement
 * from a report template. InitializeAsync finds the report-template file group, builds the
 * statement menu and picks a default. It sets IsInitialized last, so the selections it makes do
 * not print. The printing path reads the group id stored there and the current menu selection.
 */
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.Mvvm;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Settings;
using Obmerio.ZalnoRen.Lite.Customer.Wpf.Validators;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Files;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Wpf.Abstractions.Settings;
using Obmerio.Wpf.Common;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

public partial class ListOfCustomerViewModel : ListOfViewModel<Guid, CreateCustomerInput, UpdateCustomerInput, CustomerDto, ICustomerAppService>
{
    /// <summary>
    /// Ordinal values shared by ResolveCustomerLegalType and ResolveCustomerLegalEntityType; the
    /// entity-type check matches case exactly.
    /// </summary>
    private const string NaturalPersonCustomerLegalType = "NaturalPerson";
    private const string LegalEntityCustomerLegalType = "LegalEntity";
    public IAsyncCommand CustomerTransactionListCommand { get; }
    public IAsyncCommand CustomerFileListCommand { get; }
    public IAsyncCommand CreateInvoice { get; }
    public IAsyncCommand CreateCaseCollection { get; }
    public IAsyncCommand CreateCasePayment { get; }
    public IAsyncCommand CreateCustomerDebt { get; }
    public IAsyncCommand CreateCustomerReceivable { get; }
    public IAsyncCommand CustomerStockTransactionListCommand { get; }
    public IAsyncCommand PrintAccountStatementCommand { get; }
    public IAsyncCommand ShowInstallmentListCommand { get; }
    /// <summary>
    /// InitializeAsync replaces this collection rather than filling it, so it raises the property
    /// change itself.
    /// </summary>
    public ObservableCollection<SimpleMenuItem> AccountStatementReportDocumentMenuItems { get; private set; } = [];
    /// <summary>
    /// Stays null when the ReportTemplates group is missing; the print query then compares
    /// FileGroupId against null.
    /// </summary>
    private Guid? reportTemplatesFileGroupId;
    private SimpleMenuItem selectedAccountStatementReportDocument;
    /// <summary>
    /// Choosing a document in the menu prints at once. The setter calls the print command with the
    /// item's key only after IsInitialized is true, so the default picks made during
    /// InitializeAsync do not trigger printing.
    /// </summary>
    public SimpleMenuItem SelectedAccountStatementReportDocument
    {
        get => selectedAccountStatementReportDocument;
        set
        {
            SetProperty(ref selectedAccountStatementReportDocument, value,
                            nameof(SelectedAccountStatementReportDocument));
            OnPropertyChanged(nameof(SelectedAccountStatementReportDocument));
            if (IsInitialized)
            {
                PrintAccountStatementCommand.Execute(selectedAccountStatementReportDocument?.Key);
            }
        }
    }


    /// <summary>
    /// Wires every command, the dialog layout, quick-filter fields and the data loader. Each create
    /// command reuses CanCreateInvoice, so all of them are enabled only while a row is selected.
    /// </summary>
    public ListOfCustomerViewModel(ICustomerAppService dataService) : base(dataService)
    {
        CustomerTransactionListCommand = new AsyncCommand(OnCustomerTransactionListCommand);
        CustomerFileListCommand = new AsyncCommand(OnCustomerFileListCommand);
        CustomerStockTransactionListCommand = new AsyncCommand(OnCustomerStockTransactionListCommand);
        CreateInvoice = new AsyncCommand(OnCreateInvoice, canExecuteMethod: CanCreateInvoice);
        CreateCaseCollection = new AsyncCommand(OnCreateCaseCollection, canExecuteMethod: CanCreateInvoice);
        CreateCasePayment = new AsyncCommand(OnCreateCasePayment, canExecuteMethod: CanCreateInvoice);
        CreateCustomerDebt = new AsyncCommand(OnCreateCustomerDebt, canExecuteMethod: CanCreateInvoice);
        CreateCustomerReceivable = new AsyncCommand(OnCreateCustomerReceivable, canExecuteMethod: CanCreateInvoice);
        PrintAccountStatementCommand = new AsyncCommand<string>(OnPrintAccountStatementCommand, canExecuteMethod: CanPrintAccountStatementCommand);
        ShowInstallmentListCommand = new AsyncCommand(OnShowInstallmentListCommand, canExecuteMethod: CanShowInstallmentListCommand);
        ListTitleResourceKey = "Customer_ListTitle";
        AddViewName = "AddCustomer";
        EditViewName = "EditCustomer";
        DuplicateViewName = "AddCustomer";
        ListDialogOptions = new DialogOptions() { Size = DialogSize.Large, Height = 470, Width = 1200 };
        EntityQuickFilterFields = ["CustomerCode", "CustomerName", "ContactPerson", "Address", "Notes", "CompanyName"];
        // A failed service result becomes null instead of an exception. The base list then gets no
        // rows.
        ReadDataMethod = async dataSourceRequest =>
        {
            if ((await dataService.GetDetailListAsync(dataSourceRequest)).TryEnsureSuccess(out var result))
                return result;

            return null;
        };
    }

    /// <summary>
    /// The string argument is ignored; only the selection decides.
    /// </summary>
    private bool CanPrintAccountStatementCommand(string arg)
    {
        return SelectedRecord != null;
    }

    /// <summary>
    /// Template files must be active, in the ReportTemplates group, start with "AccountStatement"
    /// and end with "_" plus the culture name. For example, with culture "en-US",
    /// "AccountStatementSimple_en-US" matches.
    /// </summary>
    public async override Task InitializeAsync()
    {
        var fileGroup = await FileMetadataCache.GetGroupAsync("ReportTemplates");
        reportTemplatesFileGroupId = fileGroup?.Id;
        if (fileGroup?.Id != null)
        {
            var files = (await FileMetadataCache.GetFilesAsync(fileGroup.Id))?.Where(w => w.FileName.StartsWith("AccountStatement") && w.FileName.EndsWith($"_{ApplicationSettings.CultureName}") && w.FileGroupId == fileGroup.Id && w.IsActive).ToList();
            AccountStatementReportDocumentMenuItems = AppCommands.PrepareMenuItems(files ?? new List<IFileDto>());
            OnPropertyChanged(nameof(AccountStatementReportDocumentMenuItems));
            // The first item is chosen before the saved default is looked up, so a saved name that
            // no longer matches a file falls back to the first template.
            SelectedAccountStatementReportDocument = AccountStatementReportDocumentMenuItems.FirstOrDefault();
            var settings = userSettingsManager.GetObject<CustomerSettingsModel>("CustomerSettings", new CustomerSettingsModel());
            var defaultName = settings?.DefaultAccountStatementDocumentName;
            var selected = AccountStatementReportDocumentMenuItems.FirstOrDefault(item => item.Key == defaultName);
            if (selected != null)
                SelectedAccountStatementReportDocument = selected;
        }
        // Set even when the group is missing, so later menu changes still print.
        IsInitialized = true;
    }

    private bool CanCreateInvoice()
        => SelectedRecord != null;

    private bool CanShowInstallmentListCommand()
        => SelectedRecord != null;

    private async Task OnShowInstallmentListCommand()
    {
        if (SelectedRecord == null)
            return;
        // The dynamic assignment is resolved at run time on the opened view model, which must
        // expose a settable CustomerId.
        Action<object> options = vm => ((dynamic)vm).CustomerId = SelectedRecord.Id;
        await AppCommands.ShowListView("ListOfInstallment", options);
    }

    /// <summary>
    /// Each parameter builder returns a fresh ExpandoObject keyed by property name and reads
    /// SelectedRecord.Id, so it must only run while a row is selected.
    /// </summary>
    private async Task<ExpandoObject> OnSetInvoiceModelParameters(ExpandoObject model, CrudViewMode crudViewMode)
    {
        ExpandoObject parameters = new ExpandoObject();
        parameters.TryAdd("CustomerId", SelectedRecord.Id);
        return parameters;
    }

    private Task<ExpandoObject> OnSetCaseCollectionModelParameters(ExpandoObject model, CrudViewMode crudViewMode)
    {
        ExpandoObject param = new ExpandoObject();
        param.TryAdd("CustomerId", SelectedRecord.Id);
        param.TryAdd("TransactionType", "Collection");
        return Task.FromResult(param);
    }


    /// <summary>
    /// Tells the collection dialog to offer customers only; the payment builder below sets the same
    /// flag.
    /// </summary>
    private Task<ExpandoObject> OnSetCaseCollectionViewModelParameters(CrudViewMode crudViewMode)
    {
        ExpandoObject parameters = new ExpandoObject();
        parameters.TryAdd("IsOnlyCustomer", true);
        return Task.FromResult(parameters);
    }

    private Task<ExpandoObject> OnSetCasePaymentModelParameters(ExpandoObject model, CrudViewMode crudViewMode)
    {
        ExpandoObject param = new ExpandoObject();
        param.TryAdd("CustomerId", SelectedRecord.Id);
        param.TryAdd("TransactionType", "Payment");
        return Task.FromResult(param);
    }

    private Task<ExpandoObject> OnSetCasePaymentViewModelParameters(CrudViewMode crudViewMode)
    {
        ExpandoObject parameters = new ExpandoObject();
        parameters.TryAdd("IsOnlyCustomer", true);
        return Task.FromResult(parameters);
    }

    /// <summary>
    /// Debt and receivable entries are stamped with the local current time as their document date.
    /// </summary>
    private Task<ExpandoObject> OnSetCustomerDebtParameters(ExpandoObject model, CrudViewMode crudViewMode)
    {
        ExpandoObject param = new ExpandoObject();
        param.TryAdd("CustomerId", SelectedRecord.Id);
        param.TryAdd("TransactionType", "Debt");
        param.TryAdd("DocumentDate", DateTime.Now);
        return Task.FromResult(param);
    }

    private Task<ExpandoObject> OnSetCustomerReceivableParameters(ExpandoObject model, CrudViewMode crudViewMode)
    {
        ExpandoObject param = new ExpandoObject();
        param.TryAdd("CustomerId", SelectedRecord.Id);
        param.TryAdd("TransactionType", "Receivable");
        param.TryAdd("DocumentDate", DateTime.Now);
        return Task.FromResult(param);
    }

    /// <summary>
    /// Each access builds a new validator instance. Every uniqueness lambda below therefore calls a
    /// fresh one.
    /// </summary>
    private Obmerio.ZalnoRen.Lite.Customer.Wpf.Validators.CustomerValidator customerValidator => new Obmerio.ZalnoRen.Lite.Customer.Wpf.Validators.CustomerValidator();

    /// <summary>
    /// The first pass fixes legal types on all rows. With defaultToNaturalPerson false, a row with
    /// no type, tax number or national identifier keeps a null type. Whether or not validation
    /// runs, every row is marked clean and starts tracking changes afterwards.
    /// </summary>
    protected async override Task InitializeItemsAsync(IEnumerable<CustomerDto> items)
    {
        foreach (var item in items)
        {
            item.CustomerLegalType = ResolveCustomerLegalType(item.CustomerLegalType, item.TaxNumber, item.NationalIdentifier, defaultToNaturalPerson: false);
            item.CustomerLegalEntityType = ResolveCustomerLegalEntityType(item.CustomerLegalType, item.CustomerLegalEntityType);
        }

        var layoutSettings = userSettingsManager.GetObject<LayoutSettingsModel>("LayoutSettings", new LayoutSettingsModel());
        // A missing layout setting counts as disabled, and the method returns before any rules are
        // attached.
        if (!(layoutSettings?.ValidateListInlineEditing ?? false))
        {
            foreach (var item in items)
            {
                item.SetIsDirty(false);
                item.SetIsDirtyActive(true);
            }

            return;
        }

        // Each feature flag defaults to false when the setting or ApplicationSettings is absent.
        var requireCustomerCode = ApplicationSettings?.GetPropertyValue<bool?>("Customer_RequireCode") ?? false;
        var validateCustomerCodeUniqueness = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateCodeUniqueness") ?? false;
        var validateCustomerNameUniqueness = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateNameUniqueness") ?? false;
        var requireNationalIdentifier = ApplicationSettings?.GetPropertyValue<bool?>("Customer_RequireNationalIdentifier") ?? false;
        var validateNationalIdentifierUniqueness = ApplicationSettings?.GetPropertyValue<bool?>("Customer_ValidateNationalIdentifierUniqueness") ?? false;

        foreach (var item in items)
        {
            item.SetIsDirty(false);
            item.SetIsDirtyActive(true);
            // The row is initialised before rules are added, and the rules go onto the row's own
            // validator instance.
            await item.InitializeAsync();

            var validator = item.ValidatorService as ValidatorService<CustomerDto>;

            if (requireCustomerCode)
                validator.Validator.RuleFor(x => x.CustomerCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerCode"]));

            // The rule targets the whole object so the check receives both the code and the row's
            // Id, letting the row's own record be excluded.
            if (validateCustomerCodeUniqueness)
                validator.Validator.RuleFor(x => x).MustAsync(async (m, cancellation) => await customerValidator.IsCustomerCodeUniqueCached(m.CustomerCode, m.Id)).WithMessage(L["Customer_CustomerCode_UniqueValidation"]);

            if (requireNationalIdentifier)
                validator.Validator.RuleFor(x => x.NationalIdentifier).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["NationalIdentifier"]));

            if (validateNationalIdentifierUniqueness)
                validator.Validator.RuleFor(x => x).MustAsync(async (m, cancellation) => await customerValidator.IsNationalIdentifierUniqueCached(m.NationalIdentifier, m.Id)).WithMessage(L["Customer_NationalIdentifier_UniqueValidation"]);
            if (validateCustomerNameUniqueness)
                validator.Validator.RuleFor(x => x).MustAsync(async (m, cancellation) => await customerValidator.IsCustomerNameUniqueCached(m.CustomerName, m.Id)).WithMessage(L["Customer_CustomerName_UniqueValidation"]);

            // Runs all attached rules once, so existing rows show errors as soon as the list
            // loads.
            await item.ValidateAsync();
        }
    }

    /// <summary>
    /// Only legal entities keep an entity type. For example, ("NaturalPerson", "X") gives null, and
    /// ("LegalEntity", an invalid value) gives "Other".
    /// </summary>
    private static string ResolveCustomerLegalEntityType(string customerLegalType, string customerLegalEntityType)
    {
        if (!string.Equals(customerLegalType, LegalEntityCustomerLegalType, StringComparison.Ordinal))
            return null;

        return CustomerLegalEntityTypeManager.IsValid(customerLegalEntityType)
            ? customerLegalEntityType
            : "Other";
    }

    /// <summary>
    /// Precedence runs: explicit type, then tax number, then national identifier, then the default.
    /// For a blank type with tax number "123" and identifier 5, the result is LegalEntity because
    /// the tax number is checked first.
    /// </summary>
    private static string ResolveCustomerLegalType(string customerLegalType, string taxNumber, long? nationalIdentifier, bool defaultToNaturalPerson)
    {
        if (!string.IsNullOrWhiteSpace(customerLegalType))
            return customerLegalType;

        if (!string.IsNullOrWhiteSpace(taxNumber))
            return LegalEntityCustomerLegalType;

        if (nationalIdentifier.HasValue)
            return NaturalPersonCustomerLegalType;

        return defaultToNaturalPerson ? NaturalPersonCustomerLegalType : null;
    }

    private async Task OnCustomerFileListCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForFilesMessage"], MessageTypes.Warning);
            return;
        }
        // += makes a multicast delegate, so both assignments run in order on the opened file list,
        // filtering it to this customer's records.
        Action<object> options = options => ((dynamic)options).ReferenceId = SelectedRecord.Id;
        options += options => ((dynamic)options).ReferenceTable = "Customers";
        await AppCommands.ShowListView("ListOfFile", options);
    }

    private async Task OnCustomerTransactionListCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }
        // The typed delegate sets the transaction list's date filter to the current month before
        // opening it.
        Action<ListOfCustomerTransactionViewModel> options = options =>
        {
            options.DateRangeFilter.FilterType = DateRangeFilterType.ThisMonth;
            options.CustomerId = SelectedRecord.Id;
        };
        await AppCommands.ShowListView<ListOfCustomerTransactionViewModel>("ListOfCustomerTransaction", options);
    }

    private async Task OnCustomerStockTransactionListCommand()
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForDetailsMessage"], MessageTypes.Warning);
            return;
        }
        Action<object> options = options => ((dynamic)options).CustomerId = SelectedRecord.Id;
        await AppCommands.ShowListView("ListOfStockTransaction", options);
    }

    /// <summary>
    /// Resolves the template key from the argument, then from the menu selection, then
    /// "AccountStatement". It loads the .repx template from the ReportTemplates group and warns and
    /// stops when no content comes back. Only then does it print with the customer's print
    /// settings.
    /// </summary>
    private async Task OnPrintAccountStatementCommand(string reportName)
    {
        if (SelectedRecord == null)
        {
            OnNotify(L["SelectRecordForReportMessage"], MessageTypes.Warning);
            return;
        }

        var reportKey = string.IsNullOrEmpty(reportName) ? SelectedAccountStatementReportDocument?.Key : reportName;
        if (string.IsNullOrWhiteSpace(reportKey))
            reportKey = "AccountStatement";

        var fileService = HostManager.GetRequiredService<IFileAppService>();
        // Leading underscores are stripped from the key before it is compared with stored file
        // names.
        var template = await fileService.FirstOrDefaultAsync(f => f.FileName == reportKey.TrimStart('_') && f.FileExtension == ".repx" && f.FileGroupId == reportTemplatesFileGroupId);
        template.TryGetData(out var templateData);
        if (templateData?.FileContent == null || templateData.FileContent.Length == 0)
        {
            OnNotify(L["ReportTemplate_NotFound"], MessageTypes.Warning);
            return;
        }

        var reportPrintSettings = userSettingsManager.GetObject<CustomerSettingsModel>("CustomerSettings", new CustomerSettingsModel());
        await AppCommands.PrintReport(templateData.FileContent,
                async odses =>
                {
                    // The data is built only when the report asks for it. The flag passed is false
                    // for any key containing "Simple".
                    var accountStatements = await ReportDataUtils.CreateAccountStatementInfoListAsync(SelectedRecord, !reportKey.Contains("Simple"));
                    foreach (var ods in odses)
                    {
                        // Object data sources declared with the AccountStatementInfo type get the
                        // prepared list instead. Constructor is cleared so the list is bound
                        // directly rather than a new instance being created.
                        if (ods.DataSource is Type dataSourceType && dataSourceType == typeof(AccountStatementInfo))
                        {
                            ods.Constructor = null;
                            ods.DataSource = accountStatements;
                        }
                    }
                },
                (SelectedAccountStatementReportDocument.CommandParameter).Equals("Preview"),
                reportPrintSettings.DefaultAccountStatementPrinterName,
                reportPrintSettings.NumberOfAccountStatementCopiesToPrint);
    }
}
