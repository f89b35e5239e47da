/*
 * Keeps an e-invoice record's request XML in two-way sync with editable sections for the header,
 * totals, remark, customer fields and line items, and sends the record through the e-invoice
 * service. LoadInvoiceLinesFromXml parses the text into requestXmlDocument and fills every section
 * while isParsingRequestXml is set. A later edit in any section changes that cached document in
 * place, reserializes it and publishes it through SetRequestXmlText. Each section has its own
 * isUpdating flag, which stops the loads from feeding back into the XML. OnAfterSetModel must run
 * after a model is set: it loads send settings, customer data and logs, hooks model events, and
 * only then parses the XML. Each send, synchronize or download path ends by reloading through it
 * or through SetRequestXmlText.
 */
using Autofac;
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.DocumentNumberDefinitions;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Records;
using Obmerio.ZalnoRen.Lite.EInvoice.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Wpf.ViewModels;

/// <summary>
/// Provides view-model behavior for EInvoice.
/// </summary>
public class EditEInvoiceRecordViewModel : EditViewModel<Guid, CreateEInvoiceRecordInput, UpdateEInvoiceRecordInput, EInvoiceRecordDto, IEInvoiceRecordAppService>
{
    /// <summary>
    /// The model instance whose PropertyChanged is currently hooked to Model_PropertyChanged.
    /// AttachModelEvents compares it with Model to swap the subscription when the model object is
    /// replaced.
    /// </summary>
    private UpdateEInvoiceRecordInput observedModel;
    /// <summary>
    /// Parsed form of RequestXmlText that every section write-back changes in place before
    /// reserializing. It is null when the text is empty or failed to parse, and every write-back
    /// path then returns early.
    /// </summary>
    private XDocument requestXmlDocument;
    /// <summary>
    /// True only while LoadInvoiceLinesFromXml fills the sections. Section and line handlers check
    /// it so that values read from the XML are not written back into it, and no tax-number check is
    /// started.
    /// </summary>
    private bool isParsingRequestXml;
    /// <summary>
    /// Read only by the RequestXmlText setter. It is true only inside SetRequestXmlText when
    /// parseLines is false, so text that a section just produced is not parsed again over that
    /// section.
    /// </summary>
    private bool isUpdatingRequestXml;
    /// <summary>
    /// Set while code assigns line properties itself (recalculation, defaults, renumbering), so
    /// InvoiceLine_PropertyChanged ignores those assignments.
    /// </summary>
    private bool isUpdatingInvoiceLine;
    /// <summary>
    /// Guards Header_PropertyChanged while LoadHeaderFromXml fills Header from the XML.
    /// </summary>
    private bool isUpdatingHeaderSection;
    /// <summary>
    /// Guards Totals_PropertyChanged while LoadTotalsFromXml fills Totals.
    /// </summary>
    private bool isUpdatingTotalsSection;
    /// <summary>
    /// Guards the InvoiceRemarkText setter while LoadInvoiceRemarkFromXml assigns it.
    /// </summary>
    private bool isUpdatingInvoiceRemarkSection;
    /// <summary>
    /// Set while LoadCustomerInfoFromXml assigns the customer properties, so those assignments
    /// neither rewrite the customer party nor start a tax-number check.
    /// </summary>
    private bool isUpdatingCustomerSection;
    /// <summary>
    /// Blocks re-entry into SyncProfileIdWithModelDefaults while it is assigning Model.ProfileId.
    /// </summary>
    private bool isUpdatingProfileSection;
    private string invoiceRemarkText;
    private string requestXmlText;
    private string selectedEArchiveDeliveryType;
    private string customerName;
    private string customerCompanyName;
    private string customerTaxNumber;
    private string customerTaxOffice;
    private string customerEmailAddress;
    private string customerAddress;
    private EInvoiceRecordLogDto selectedLog;
    private bool showDraftSendButton;
    private bool showDirectSendButton;
    /// <summary>
    /// Incremented atomically at the start of each tax-number check. After each await a check
    /// compares its captured number with this field and drops its result when a newer check has
    /// started, so only the latest call updates the document type and the warning.
    /// </summary>
    private int customerGibCheckVersion;
    private string customerGibWarningMessage;

    /// <summary>
    /// Gets the send approved command.
    /// </summary>
    public IAsyncCommand SendApprovedCommand { get; }
    /// <summary>
    /// Gets the send approved as draft command.
    /// </summary>
    public IAsyncCommand SendApprovedAsDraftCommand { get; }
    /// <summary>
    /// Gets the synchronize request XML command.
    /// </summary>
    public IAsyncCommand SynchronizeRequestXmlCommand { get; }
    /// <summary>
    /// Gets the download UBL from service command.
    /// </summary>
    public IAsyncCommand DownloadUblFromServiceCommand { get; }
    /// <summary>
    /// Gets the open request XML code editor command.
    /// </summary>
    public IAsyncCommand OpenRequestXmlCodeEditorCommand { get; }
    /// <summary>
    /// Gets the open PDF viewer command.
    /// </summary>
    public IAsyncCommand OpenPdfViewerCommand { get; }
    /// <summary>
    /// Gets the generate UUID command.
    /// </summary>
    public IAsyncCommand GenerateUuidCommand { get; }
    /// <summary>
    /// Gets the check customer GIB user command.
    /// </summary>
    public AsyncCommand CheckCustomerGibUserCommand { get; }
    /// <summary>
    /// Gets receipt types.
    /// </summary>
    public List<CodeDisplayName<string>> ReceiptTypes => (VariablesCache["StockTypes"] as IEnumerable<object>)
        ?.OfType<dynamic>()
        .Select(x => new CodeDisplayName<string>((string)x.Code, (string)x.DisplayName, true))
        .ToList() ?? new List<CodeDisplayName<string>>();
    /// <summary>
    /// Gets currency types.
    /// </summary>
    public List<CodeDisplayName<string>> CurrencyTypes => (VariablesCache["CurrencyTypes"] as IEnumerable<object>)
        ?.OfType<dynamic>()
        .Select(x => new CodeDisplayName<string>((string)x.Code, (string)(x.DisplayName ?? x.Name ?? x.Code), true))
        .ToList() ?? new List<CodeDisplayName<string>>();
    /// <summary>
    /// Gets invoice type codes.
    /// </summary>
    public List<CodeDisplayName<string>> InvoiceTypeCodes => (VariablesCache["InvoiceTypeCodes"] as IEnumerable<object>)
        ?.OfType<dynamic>()
        .Select(x => new CodeDisplayName<string>((string)x.Code, (string)x.DisplayName, true))
        .ToList() ?? new List<CodeDisplayName<string>>();
    /// <summary>
    /// Gets E-invoice document types.
    /// </summary>
    public List<CodeDisplayName<string>> EInvoiceDocumentTypes { get; }

    /// <summary>
    /// Gets E-archive delivery types.
    /// </summary>
    public List<CodeDisplayName<string>> EArchiveDeliveryTypes { get; }
    /// <summary>
    /// Gets E-invoice scenarios.
    /// </summary>
    public List<CodeDisplayName<string>> EInvoiceScenarios { get; }
    /// <summary>
    /// Gets E-invoice profile IDs.
    /// </summary>
    public List<CodeDisplayName<string>> EInvoiceProfileIds { get; }
    /// <summary>
    /// Gets E-invoice statuses.
    /// </summary>
    public List<CodeDisplayName<string>> EInvoiceStatus { get; }
    /// <summary>
    /// Gets the header.
    /// </summary>
    public EInvoiceXmlHeaderViewModel Header { get; }
    /// <summary>
    /// Gets the totals.
    /// </summary>
    public EInvoiceXmlTotalsViewModel Totals { get; }
    /// <summary>
    /// Gets the invoice lines.
    /// </summary>
    public ObservableCollection<EInvoiceXmlLineItemViewModel> InvoiceLines { get; }
    /// <summary>
    /// Gets the logs.
    /// </summary>
    public ObservableCollection<EInvoiceRecordLogDto> Logs { get; }
    /// <summary>
    /// Gets or sets whether draft send button is shown.
    /// </summary>
    public bool ShowDraftSendButton
    {
        get => showDraftSendButton;
        set => SetProperty(ref showDraftSendButton, value);
    }

    /// <summary>
    /// Gets or sets whether direct send button is shown.
    /// </summary>
    public bool ShowDirectSendButton
    {
        get => showDirectSendButton;
        set => SetProperty(ref showDirectSendButton, value);
    }

    /// <summary>
    /// Gets or sets the selected log.
    /// </summary>
    public EInvoiceRecordLogDto SelectedLog
    {
        get => selectedLog;
        set => SetProperty(ref selectedLog, value);
    }

    /// <summary>
    /// Gets or sets customer GIB warning message.
    /// </summary>
    public string CustomerGibWarningMessage
    {
        get => customerGibWarningMessage;
        set
        {
            // SetProperty returns false for an equal value, and then the derived flag is not
            // re-announced.
            if (!SetProperty(ref customerGibWarningMessage, value))
                return;

            // HasCustomerGibWarningMessage is computed from this message, so bindings are told it
            // changed too.
            OnPropertyChanged(nameof(HasCustomerGibWarningMessage));
        }
    }

    /// <summary>
    /// Gets whether customer GIB warning exists.
    /// </summary>
    public bool HasCustomerGibWarningMessage => !string.IsNullOrWhiteSpace(CustomerGibWarningMessage);
    /// <summary>
    /// Gets whether the selected invoice type is E-archive.
    /// </summary>
    public bool IsEArchiveDocumentType =>
        string.Equals(Model?.DocumentType, "EARCHIVE", StringComparison.Ordinal)
        || string.Equals(Model?.DocumentType, "EARCHIVETYPE2", StringComparison.Ordinal);
    /// <summary>
    /// Gets or sets selected E-archive delivery type.
    /// </summary>
    public string SelectedEArchiveDeliveryType
    {
        get => selectedEArchiveDeliveryType;
        set
        {
            // The value is normalized before it is stored. When the normalized value equals the
            // current one, nothing below runs and the XML is not touched.
            if (!SetProperty(ref selectedEArchiveDeliveryType, EArchiveDeliveryTypeManager.Normalize(value)))
                return;

            // The delivery reference is kept only for e-archive document types. For other types,
            // or when there is no XML, the selection is only stored.
            if (!IsEArchiveDocumentType || string.IsNullOrWhiteSpace(RequestXmlText))
                return;

            // Writes the new value into the gonderimSekli reference and reparses.
            // SetRequestXmlText then reads the value back and raises the property again only if it
            // differs from the stored field.
            SetRequestXmlText(SetArchiveDeliveryTypeInXml(RequestXmlText, selectedEArchiveDeliveryType), true);
        }
    }
    /// <summary>
    /// Gets or sets request XML text.
    /// </summary>
    public string RequestXmlText
    {
        get => requestXmlText;
        set
        {
            if (!SetProperty(ref requestXmlText, value))
                return;

            // Mirrors the text into the model, so validation and saving use exactly what the
            // editor shows.
            if (Model != null)
                Model.RequestXml = value;

            // Text entered by the user is parsed so that header, totals, remark, customer and line
            // sections show it.
            if (!isUpdatingRequestXml)
                LoadInvoiceLinesFromXml(value);
        }
    }

    /// <summary>
    /// Gets or sets invoice remark text.
    /// </summary>
    public string InvoiceRemarkText
    {
        get => invoiceRemarkText;
        set
        {
            if (!SetProperty(ref invoiceRemarkText, value))
                return;

            // Write-back needs a parsed document, and it is skipped while the remark is being
            // loaded from that document.
            if (isParsingRequestXml || isUpdatingInvoiceRemarkSection || requestXmlDocument == null)
                return;

            UpdateRequestXmlFromInvoiceRemark();
        }
    }

    /// <summary>
    /// Gets or sets customer name.
    /// </summary>
    public string CustomerName
    {
        get => customerName;
        set
        {
            if (!SetProperty(ref customerName, value))
                return;

            // Customer fields are written into the AccountingCustomerParty element only when
            // OnCustomerInfoChanged finds a parsed document and no load in progress.
            OnCustomerInfoChanged();
        }
    }

    /// <summary>
    /// Gets or sets customer company name.
    /// </summary>
    public string CustomerCompanyName
    {
        get => customerCompanyName;
        set
        {
            if (!SetProperty(ref customerCompanyName, value))
                return;

            OnCustomerInfoChanged();
        }
    }

    /// <summary>
    /// Gets or sets customer tax number.
    /// </summary>
    public string CustomerTaxNumber
    {
        get => customerTaxNumber;
        set
        {
            if (!SetProperty(ref customerTaxNumber, value))
                return;

            // The check command is available only for a 10 or 11 digit number, so its state is
            // re-evaluated on every change.
            CheckCustomerGibUserCommand.RaiseCanExecuteChanged();
            OnCustomerInfoChanged();
            // Starts a debounced check of the new number in the background. Rapid typing leaves
            // only the last value to reach the service.
            TriggerCustomerGibCheck();
        }
    }

    /// <summary>
    /// Gets or sets customer tax office.
    /// </summary>
    public string CustomerTaxOffice
    {
        get => customerTaxOffice;
        set
        {
            if (!SetProperty(ref customerTaxOffice, value))
                return;

            OnCustomerInfoChanged();
        }
    }

    /// <summary>
    /// Gets or sets customer email address.
    /// </summary>
    public string CustomerEmailAddress
    {
        get => customerEmailAddress;
        set
        {
            if (!SetProperty(ref customerEmailAddress, value))
                return;

            OnCustomerInfoChanged();
        }
    }

    /// <summary>
    /// Gets or sets customer address.
    /// </summary>
    public string CustomerAddress
    {
        get => customerAddress;
        set
        {
            if (!SetProperty(ref customerAddress, value))
                return;

            OnCustomerInfoChanged();
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="EditEInvoiceRecordViewModel"/> class.
    /// </summary>
    /// <param name="appService">The app service.</param>
    public EditEInvoiceRecordViewModel(IEInvoiceRecordAppService appService) : base(appService)
    {
        Header = new EInvoiceXmlHeaderViewModel();
        Totals = new EInvoiceXmlTotalsViewModel();
        InvoiceLines = new ObservableCollection<EInvoiceXmlLineItemViewModel>();
        Logs = new ObservableCollection<EInvoiceRecordLogDto>();
        AddNewTitleResourceKey = "EInvoiceApproval_AddNewTitle";
        EditTitleResourceKey = "EInvoiceApproval_EditTitle";
        DuplicateTitleResourceKey = "EInvoiceApproval_DuplicateTitle";
        EditDialogOptions = new DialogOptions { Size = DialogSize.X_Large, Height = 760, Width = 1100 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.X_Large, Height = 760, Width = 1100 };
        // Both send commands share one availability rule and differ only in the draft flag passed
        // to SendApprovedAsync.
        SendApprovedCommand = new AsyncCommand(() => SendApprovedAsync(false), CanSendApproved);
        SendApprovedAsDraftCommand = new AsyncCommand(() => SendApprovedAsync(true), CanSendApproved);
        SynchronizeRequestXmlCommand = new AsyncCommand(SynchronizeRequestXmlAsync, CanSynchronizeRequestXml);
        // Downloading the UBL needs only a linked invoice, the same rule as synchronizing.
        DownloadUblFromServiceCommand = new AsyncCommand(DownloadUblFromServiceAsync, CanSynchronizeRequestXml);
        OpenRequestXmlCodeEditorCommand = new AsyncCommand(OpenRequestXmlCodeEditorAsync);
        OpenPdfViewerCommand = new AsyncCommand(OpenPdfViewerAsync, CanHandlePdf);
        GenerateUuidCommand = new AsyncCommand(OnGenerateUuidAsync);
        CheckCustomerGibUserCommand = new AsyncCommand(OnCheckCustomerGibUserAsync, CanCheckCustomerGibUser);
        // Each list comes from a manager resolved by key and cast with as. If the service is not
        // that manager type, the list stays null.
        EInvoiceDocumentTypes = (HostManager.GetRequiredService<IManagerLoader>("EInvoiceDocumentTypeManager") as EInvoiceDocumentTypeManager)?.DocumentTypes;
        EArchiveDeliveryTypes = (HostManager.GetRequiredService<IManagerLoader>("EArchiveDeliveryTypeManager") as EArchiveDeliveryTypeManager)?.DeliveryTypes;
        EInvoiceScenarios = (HostManager.GetRequiredService<IManagerLoader>("EInvoiceScenarioManager") as EInvoiceScenarioManager)?.Scenarios;
        EInvoiceProfileIds = (HostManager.GetRequiredService<IManagerLoader>("EInvoiceProfileIdManager") as EInvoiceProfileIdManager)?.ProfileIds;
        EInvoiceStatus = (HostManager.GetRequiredService<IManagerLoader>("EInvoiceStatuManager") as EInvoiceStatuManager)?.Statuses;
        // Handlers are attached once, here, and stay attached across model changes. Lines added
        // during parsing still get per-line handlers and defaults through
        // InvoiceLines_CollectionChanged.
        InvoiceLines.CollectionChanged += InvoiceLines_CollectionChanged;
        Header.PropertyChanged += Header_PropertyChanged;
        Totals.PropertyChanged += Totals_PropertyChanged;
    }

    /// <summary>
    /// Handles after set model processing.
    /// </summary>
    /// <param name="model">The model.</param>
    public override async Task OnAfterSetModel(UpdateEInvoiceRecordInput model)
    {
        // The base sets Model first, and every step below reads it.
        await base.OnAfterSetModel(model);
        LoadSendModeSettings();
        // Customer data comes first from the linked invoice. If the XML has a customer party,
        // parsing it at SetRequestXmlText below overwrites these fields with the XML values.
        await LoadCustomerInfoAsync();
        await LoadLogsAsync();
        // Hooked before the XML is published, so later DocumentType, Scenario, ProfileId and Uuid
        // changes are pushed into the XML.
        AttachModelEvents();
        // parseLines true rebuilds every section and the cached document from the model's stored
        // XML.
        SetRequestXmlText(Model?.RequestXml, true);
        // IsEArchiveDocumentType is computed from Model, so it must be re-announced after a new
        // model.
        OnPropertyChanged(nameof(IsEArchiveDocumentType));
        // E-archive records take the delivery type from the XML, or the default when the XML has
        // none. Other types clear the selection, and the setter's guard leaves the XML untouched
        // in that case.
        SelectedEArchiveDeliveryType = IsEArchiveDocumentType
            ? GetArchiveDeliveryTypeFromXml(Model?.RequestXml) ?? EArchiveDeliveryTypeManager.Default
            : null;
    }

    /// <summary>
    /// Sending through the commands requires a saved record and a linked invoice, so both ids must
    /// be set.
    /// </summary>
    private bool CanSendApproved()
    {
        return Model != null
            && Model.Id != Guid.Empty
            && Model.InvoiceId != Guid.Empty;
    }

    private void LoadSendModeSettings()
    {
        // The draft button reads EInvoice_EnableDraftSendMode, then EInvoice_UseDraftMode when the
        // first is not set, and is hidden when neither exists. The direct button is shown unless
        // its setting says otherwise.
        ShowDraftSendButton = ApplicationSettings?.GetPropertyValue<bool?>("EInvoice_EnableDraftSendMode")
            ?? ApplicationSettings?.GetPropertyValue<bool?>("EInvoice_UseDraftMode")
            ?? false;
        ShowDirectSendButton = ApplicationSettings?.GetPropertyValue<bool?>("EInvoice_EnableDirectSendMode") ?? true;
    }

    private bool CanSynchronizeRequestXml()
    {
        return Model != null && Model.InvoiceId != Guid.Empty;
    }

    private bool CanHandlePdf()
    {
        return Model != null && Model.InvoiceId != Guid.Empty;
    }

    /// <summary>
    /// The new value reaches the XML through Model_PropertyChanged, which writes it into the UUID
    /// element when the model reports the change.
    /// </summary>
    private Task OnGenerateUuidAsync()
    {
        if (Model == null)
            return Task.CompletedTask;

        Model.Uuid = Guid.NewGuid().ToString();

        return Task.CompletedTask;
    }

    /// <summary>
    /// Saves the record, sends it, optionally refreshes its status, then reloads the whole view
    /// model from the service result.
    /// </summary>
    private async Task SendApprovedAsync(bool draft)
    {
        IsLoading = true;

        try
        {
            // The current editor text is copied into the model first, so validation and the save
            // both see it.
            Model.RequestXml = RequestXmlText;
            await Model.ValidateAsync();
            // An invalid model stops here with a fixed warning, before any save or send.
            if (!Model.IsValid)
            {
                OnNotify("Gönderim öncesi doğrulama hatalarını düzeltin.", MessageTypes.Warning);

                return;
            }

            Guid recordId;

            // A record without an id is added, otherwise updated. If either call fails or returns
            // no data, nothing is sent.
            if (Model.Id == Guid.Empty)
            {
                var adr = await appService.AddAsync(Model.ToModel(new CreateEInvoiceRecordInput()), true);

                if (adr is { IsSuccess: true, Data: not null })
                    recordId = adr.Data.Id;
                else
                    return;
            }
            else
            {
                var updr = await appService.UpdateAsync(Model.Id, Model, true);

                if (updr is { IsSuccess: true, Data: not null })
                    recordId = updr.Data.Id;
                else
                    return;
            }

            var eInvoiceService = HostManager.GetRequiredService<IEInvoiceService>();

            var result = await eInvoiceService.SendRecordAsync(recordId, draft);

            // Only a successful direct send that returns an invoice id is followed by a status
            // refresh, whose result replaces the send result.
            if (!draft && result != null && result.InvoiceId != Guid.Empty && string.IsNullOrWhiteSpace(result.ErrorMessage))
                result = await eInvoiceService.RefreshStatusAsync(result.InvoiceId);

            // The result is copied into the model, and OnAfterSetModel reloads customer data, logs
            // and the XML from it.
            result.EntityToModel(Model);
            await OnAfterSetModel(Model);

            // The reload above can mark the model dirty, so it is reset to clean before save
            // completion is reported.
            Model?.SetIsDirty(false);
            OnSaveCompleted(Model, "x");

            // Service errors are shown as warnings. Otherwise the localized key is built from the
            // status, falling back to Draft or Sent. For example, a null status after a draft send
            // looks up EInvoiceStatu_Draft.
            if (result.ErrorMessage != null)
                OnNotify(result.ErrorMessage, MessageTypes.Warning);
            else
                OnNotify(L[$"EInvoiceStatu_{result.Status ?? (draft ? "Draft" : "Sent")}"], MessageTypes.Info);
        }
        finally
        {
            // Runs on every exit path, including validation failure and exceptions, so the busy
            // state never sticks.
            IsLoading = false;
        }
    }

    private async Task LoadCustomerInfoAsync()
    {
        // Cleared first, so a record without a linked invoice, or a failed lookup, leaves empty
        // fields rather than those of the previous record.
        ClearCustomerInfo();

        if (Model == null || Model.InvoiceId == Guid.Empty)
            return;

        var invoiceResult = await HostManager.GetRequiredService<IInvoiceAppService>().GetForEditAsync(Model.InvoiceId);
        var invoice = invoiceResult?.Data;
        var customer = invoice?.Customer;

        if (!invoiceResult.IsSuccess || customer == null)
            return;

        CustomerName = customer.CustomerName;
        CustomerCompanyName = customer.CompanyName;
        // When the tax number is blank, the national identifier is used, formatted with invariant
        // culture. Assigning it runs the setter, which starts a tax-number check.
        CustomerTaxNumber = string.IsNullOrWhiteSpace(customer.TaxNumber)
            ? customer.NationalIdentifier?.ToString(CultureInfo.InvariantCulture)
            : customer.TaxNumber;
        CustomerTaxOffice = customer.TaxOffice;
        CustomerEmailAddress = customer.EmailAddress;
        CustomerAddress = customer.Address;
    }

    private async Task LoadLogsAsync()
    {
        // The list is emptied and the selection cleared first, so an unsaved record shows no logs.
        Logs.Clear();
        SelectedLog = null;

        if (Model == null || Model.Id == Guid.Empty)
            return;

        var logResult = await HostManager.GetRequiredService<IEInvoiceRecordLogAppService>()
            .GetListByEInvoiceRecordIdAsync(Model.Id);

        // A null list from TryGetData is treated as empty by the loop below.
        logResult.TryGetData(out var logs);

        foreach (var log in logs ?? new List<EInvoiceRecordLogDto>())
            Logs.Add(log);

        // The newest or first log, by the service's order, is preselected. It is null when there
        // are none.
        SelectedLog = Logs.FirstOrDefault();
    }

    /// <summary>
    /// Each assignment goes through the property setters, so any change can run the customer
    /// write-back and the tax-number handling. A null tax number makes the check clear the warning.
    /// </summary>
    private void ClearCustomerInfo()
    {
        CustomerName = null;
        CustomerCompanyName = null;
        CustomerTaxNumber = null;
        CustomerTaxOffice = null;
        CustomerEmailAddress = null;
        CustomerAddress = null;
        CustomerGibWarningMessage = null;
        // Raised even when the tax number was already null, a case where the setter raises
        // nothing.
        CheckCustomerGibUserCommand.RaiseCanExecuteChanged();
    }

    private async Task SynchronizeRequestXmlAsync()
    {
        if (Model == null || Model.InvoiceId == Guid.Empty)
            return;

        IsLoading = true;

        try
        {
            // Asks the service to prepare the linked invoice for approval again. The result
            // carries either an error message or the new record state.
            var saved = await HostManager.GetRequiredService<IEInvoiceService>().PrepareInvoiceForApprovalAsync(Model.InvoiceId, true);

            // On error the current model and XML stay as they are, and only a warning is shown.
            if (saved.ErrorMessage != null)
            {
                OnNotify(saved.ErrorMessage, MessageTypes.Warning);

                return;
            }

            // The prepared record replaces the model's values, and OnAfterSetModel reloads every
            // section from it.
            saved.EntityToModel(Model);
            await OnAfterSetModel(Model);
        }
        finally
        {
            IsLoading = false;
        }
    }

    private async Task OpenPdfViewerAsync()
    {
        // DownloadPdfDataAsync already shows its own warning, so an empty result just ends here.
        var pdfData = await DownloadPdfDataAsync();

        if (pdfData == null || pdfData.Length == 0)
            return;

        // A missing viewer service raises an exception instead of failing silently.
        var pdfViewerService = HostManager.GetRequiredService<IPdfViewerService>()
            ?? throw new Exception("PdfViewerService is not available.");

        pdfViewerService.Show(new PdfViewerEventArgs(pdfData));
    }

    private async Task OpenRequestXmlCodeEditorAsync()
    {
        // The text is captured when the editor opens, and the callback compares the edited content
        // with this snapshot.
        var originalXml = RequestXmlText ?? string.Empty;
        await AppCommands.ShowCodeSimpleEditor(Encoding.UTF8.GetBytes(originalXml), ".xml", content =>
        {
            // Empty or null editor content becomes an empty string, which clears the XML and every
            // section.
            var updatedXml = content == null || content.Length == 0
                ? string.Empty
                : Encoding.UTF8.GetString(content);

            // When the content is unchanged, nothing is reparsed and the model is left as it is.
            if (string.Equals(originalXml, updatedXml, StringComparison.Ordinal))
                return;

            // The edited XML is parsed into the sections, and the model is then told to
            // invalidate.
            SetRequestXmlText(updatedXml, true);
            Model?.Invalidate();
        });
    }

    private async Task DownloadUblFromServiceAsync()
    {
        // Without a linked invoice the service cannot be asked, so the user is told to select a
        // record.
        if (Model == null || Model.InvoiceId == Guid.Empty)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);

            return;
        }

        IsLoading = true;

        try
        {
            var xmlData = await HostManager.GetRequiredService<IEInvoiceService>().DownloadXmlAsync(Model.InvoiceId);

            // An empty download reuses the failed-status message and leaves the current XML alone.
            if (xmlData == null || xmlData.Length == 0)
            {
                OnNotify(L["EInvoiceStatu_Failed"], MessageTypes.Warning);

                return;
            }

            // The downloaded bytes are decoded as UTF-8 and replace the request XML, reparsing
            // every section.
            var xml = Encoding.UTF8.GetString(xmlData);
            SetRequestXmlText(xml, true);
            OnNotify(L["DownloadEInvoiceXml"], MessageTypes.Info);
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Returns the PDF bytes, or null after a warning has already been shown, so callers only need
    /// a null check.
    /// </summary>
    private async Task<byte[]> DownloadPdfDataAsync()
    {
        if (Model == null || Model.InvoiceId == Guid.Empty)
        {
            OnNotify(L["SelectRecordForEditMessage"], MessageTypes.Warning);

            return null;
        }

        var pdfData = await HostManager.GetRequiredService<IEInvoiceService>().DownloadPdfAsync(Model.InvoiceId);

        if (pdfData == null || pdfData.Length == 0)
        {
            OnNotify(L["EInvoiceStatu_Failed"], MessageTypes.Warning);

            return null;
        }

        return pdfData;
    }

    /// <summary>
    /// Write-back needs a parsed document. It is skipped during parsing and while customer fields
    /// are loaded from that document.
    /// </summary>
    private void OnCustomerInfoChanged()
    {
        if (isParsingRequestXml || isUpdatingCustomerSection || requestXmlDocument == null)
            return;

        UpdateRequestXmlFromCustomerInfo();
    }

    /// <summary>
    /// Fires a debounced check and does not await it. The version counter in
    /// RefreshCustomerGibStatusAsync keeps only the latest result.
    /// </summary>
    private void TriggerCustomerGibCheck()
    {
        // Tax numbers coming from the XML load start no check, and neither do changes while no
        // model is set.
        if (isParsingRequestXml || isUpdatingCustomerSection || Model == null)
            return;

        _ = RefreshCustomerGibStatusAsync(showWarningOnFailure: true, debounce: true);
    }

    /// <summary>
    /// Only digits count. For example, "123 456 7890" becomes "1234567890", which has 10 digits and
    /// is ready.
    /// </summary>
    private bool CanCheckCustomerGibUser()
    {
        return IsTaxNumberReadyForGibCheck(NormalizeCustomerTaxNumber(CustomerTaxNumber));
    }

    /// <summary>
    /// The manual command skips the delay and calls the service immediately.
    /// </summary>
    private async Task OnCheckCustomerGibUserAsync()
    {
        await RefreshCustomerGibStatusAsync(showWarningOnFailure: true, debounce: false);
    }

    /// <summary>
    /// Checks the current tax number with the service and, based on the answer, resolves the
    /// model's document type and warning.
    /// </summary>
    private async Task RefreshCustomerGibStatusAsync(bool showWarningOnFailure, bool debounce)
    {
        // The increment happens even when the number is not ready, so it still supersedes an
        // in-flight check for an earlier number.
        var version = System.Threading.Interlocked.Increment(ref customerGibCheckVersion);
        var taxNumber = NormalizeCustomerTaxNumber(CustomerTaxNumber);

        // An incomplete number clears the warning without calling the service.
        if (!IsTaxNumberReadyForGibCheck(taxNumber))
        {
            CustomerGibWarningMessage = null;

            return;
        }

        // The 300 ms delay lets rapid edits supersede each other before the service is called.
        if (debounce)
            await Task.Delay(300);

        // Stops when a newer check has started or the number changed during the delay.
        if (version != customerGibCheckVersion || !string.Equals(taxNumber, NormalizeCustomerTaxNumber(CustomerTaxNumber), StringComparison.Ordinal))
            return;

        var checkResult = await HostManager.GetRequiredService<IEInvoiceService>()
            .CheckCustomerGibUserByTaxNumberAsync(taxNumber);

        // The same test after the service call keeps a slow, older answer from overwriting a newer
        // one.
        if (version != customerGibCheckVersion || !string.Equals(taxNumber, NormalizeCustomerTaxNumber(CustomerTaxNumber), StringComparison.Ordinal))
            return;

        // The receiver's status is passed only when the service succeeded. A failed or missing
        // answer passes null, leaving the choice to ResolveForReceiver.
        var resolvedDocumentType = ApplyDocumentTypeForCustomerGibStatus(checkResult?.IsServiceSuccessful == true ? checkResult.IsGibUser : null);

        // When showWarningOnFailure is false, any existing warning is cleared.
        CustomerGibWarningMessage = showWarningOnFailure
            ? BuildCustomerGibWarningMessage(checkResult, resolvedDocumentType)
            : null;
    }

    /// <summary>
    /// Picks the document type for this receiver and also resets the profile id to match. It
    /// returns the chosen type, or null when nothing was chosen.
    /// </summary>
    private string ApplyDocumentTypeForCustomerGibStatus(bool? isGibUser)
    {
        if (Model == null)
            return null;

        // The configured default type takes precedence, and the model's current type is used only
        // when no default is configured.
        var defaultDocumentType = ApplicationSettings?.GetPropertyValue<string>("EInvoice_DefaultDocumentType")
            ?? Model.DocumentType;

        var resolvedDocumentType = EInvoiceDocumentTypeManager.ResolveForReceiver(defaultDocumentType, isGibUser);

        // A blank result leaves the model unchanged.
        if (string.IsNullOrWhiteSpace(resolvedDocumentType))
            return null;

        // If the model reports this change, Model_PropertyChanged reacts to it: it re-announces
        // the e-archive flag, syncs the profile id and reserves a new document number.
        Model.DocumentType = resolvedDocumentType;
        Model.ProfileId = EInvoiceScenarioManager.ResolveDefaultProfileId(Model.Scenario, resolvedDocumentType);

        return resolvedDocumentType;
    }

    /// <summary>
    /// Builds the warning text for a failed check: null on success, otherwise the fixed message
    /// with the service's ResultMessage appended when present.
    /// </summary>
    private static string BuildCustomerGibWarningMessage(
        EInvoiceGibUserCheckResult checkResult,
        string resolvedDocumentType)
    {
        if (checkResult?.IsServiceSuccessful == true)
            return null;

        var message = string.IsNullOrWhiteSpace(checkResult?.ResultMessage)
            ? "GİB kullanıcı kontrolü yapılamadı."
            : $"GİB kullanıcı kontrolü yapılamadı: {checkResult.ResultMessage}";

        // When the fallback resolved to EARCHIVE, a sentence saying so is added.
        return string.Equals(resolvedDocumentType, "EARCHIVE", StringComparison.Ordinal)
            ? $"{message} Belge tipi e-Arşiv olarak ayarlandı."
            : message;
    }

    private static string NormalizeCustomerTaxNumber(string value)
    {
        // Drops every character that is not a digit. A null input gives an empty string.
        return new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
    }

    private static bool IsTaxNumberReadyForGibCheck(string taxNumber)
    {
        // Only 10 or 11 digit numbers are sent to the service. Any other length counts as not
        // ready.
        return !string.IsNullOrWhiteSpace(taxNumber)
            && (taxNumber.Length == 10 || taxNumber.Length == 11);
    }

    /// <summary>
    /// Single publishing point for new XML text. parseLines true reparses every section. False is
    /// used by section write-backs, whose cached document already matches the text.
    /// </summary>
    private void SetRequestXmlText(string value, bool parseLines)
    {
        isUpdatingRequestXml = !parseLines;

        try
        {
            // The backing field is set directly, not through the setter, so the setter's own
            // parsing is skipped.
            requestXmlText = value;
            OnPropertyChanged(nameof(RequestXmlText));

            if (Model != null)
                Model.RequestXml = value;
        }
        finally
        {
            isUpdatingRequestXml = false;
        }

        // Parsing happens after the flag is reset, so the RequestXmlText setter is not involved in
        // it.
        if (parseLines)
            LoadInvoiceLinesFromXml(value);

        // Keeps the delivery type selection equal to what the XML holds, or to the default when it
        // holds none.
        if (IsEArchiveDocumentType && !string.IsNullOrWhiteSpace(value))
        {
            var deliveryType = GetArchiveDeliveryTypeFromXml(value) ?? EArchiveDeliveryTypeManager.Default;

            if (!string.Equals(selectedEArchiveDeliveryType, deliveryType, StringComparison.Ordinal))
            {
                // The field is written directly, so the setter does not write the same value back
                // into the XML.
                selectedEArchiveDeliveryType = deliveryType;
                OnPropertyChanged(nameof(SelectedEArchiveDeliveryType));
            }
        }
    }

    private void AttachModelEvents()
    {
        // Calling it again for the same model instance does nothing, so handlers are never
        // attached twice.
        if (ReferenceEquals(observedModel, Model))
            return;

        // The previous model is unhooked, so edits to an instance no longer shown do not reach
        // this XML.
        if (observedModel != null)
            observedModel.PropertyChanged -= Model_PropertyChanged;

        observedModel = Model;

        if (observedModel != null)
            observedModel.PropertyChanged += Model_PropertyChanged;
    }

    /// <summary>
    /// Routes four model properties into the XML and the dependent selections. Other properties are
    /// ignored.
    /// </summary>
    private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(UpdateEInvoiceRecordInput.DocumentType))
        {
            OnPropertyChanged(nameof(IsEArchiveDocumentType));
            // A new document type can change the default profile id, which is then written into
            // the XML.
            SyncProfileIdWithModelDefaults();
            // Not awaited. After the reservation completes, it reads RequestXmlText again, so the
            // delivery type changes made below are kept.
            _ = RegenerateInvoiceIdForDocumentTypeAsync();

            if (IsEArchiveDocumentType)
            {
                // Assigned through the property, which writes into the XML only when the value
                // changes.
                SelectedEArchiveDeliveryType = GetArchiveDeliveryTypeFromXml(RequestXmlText) ?? EArchiveDeliveryTypeManager.Default;

                // Written explicitly as well, so the gonderimSekli reference is created even when
                // the selection was already equal.
                if (!string.IsNullOrWhiteSpace(RequestXmlText))
                    SetRequestXmlText(SetArchiveDeliveryTypeInXml(RequestXmlText, SelectedEArchiveDeliveryType), true);
            }
            else
            {
                // For other document types only the selection is cleared. An existing delivery
                // reference stays in the XML.
                selectedEArchiveDeliveryType = null;
                OnPropertyChanged(nameof(SelectedEArchiveDeliveryType));
            }

            return;
        }

        if (e.PropertyName == nameof(UpdateEInvoiceRecordInput.Scenario))
        {
            SyncProfileIdWithModelDefaults();

            return;
        }

        if (e.PropertyName == nameof(UpdateEInvoiceRecordInput.ProfileId))
        {
            SyncProfileIdToRequestXml();

            return;
        }

        if (e.PropertyName == nameof(UpdateEInvoiceRecordInput.Uuid))
        {
            if (string.IsNullOrWhiteSpace(RequestXmlText))
                return;

            // A blank UUID is not written, so the XML keeps its previous value.
            if (!string.IsNullOrWhiteSpace(Model?.Uuid))
                SetRequestXmlText(SetInvoiceUuidInXml(RequestXmlText, Model.Uuid), true);

            return;
        }
    }

    /// <summary>
    /// Resets ProfileId to the default for the current scenario and document type, then writes it
    /// into the XML.
    /// </summary>
    private void SyncProfileIdWithModelDefaults()
    {
        if (Model == null || isUpdatingProfileSection)
            return;

        isUpdatingProfileSection = true;

        try
        {
            // If the model reports the assignment, Model_PropertyChanged also writes it to the XML
            // through SyncProfileIdToRequestXml.
            Model.ProfileId = EInvoiceScenarioManager.ResolveDefaultProfileId(Model.Scenario, Model.DocumentType);

            SyncProfileIdToRequestXml();
        }
        finally
        {
            isUpdatingProfileSection = false;
        }
    }

    private void SyncProfileIdToRequestXml()
    {
        // Needs both XML text and a profile id. A blank id never blanks the element.
        if (string.IsNullOrWhiteSpace(RequestXmlText) || string.IsNullOrWhiteSpace(Model?.ProfileId))
            return;

        SetRequestXmlText(SetInvoiceProfileIdInXml(RequestXmlText, Model.ProfileId), true);
    }

    /// <summary>
    /// Reserves a new document number for the current type and date and writes it into the XML's
    /// top-level ID.
    /// </summary>
    private async Task RegenerateInvoiceIdForDocumentTypeAsync()
    {
        // Skipped during parsing, and when there is no linked invoice or no XML to change.
        if (Model == null || Model.InvoiceId == Guid.Empty || string.IsNullOrWhiteSpace(RequestXmlText) || isParsingRequestXml)
            return;

        var documentNumberService = HostManager.GetRequiredService<IEInvoiceDocumentNumberDefinitionAppService>();
        // The header's parsed issue date comes first, then the record's transaction date, then the
        // current time.
        var issueDate = Header.IssueDate ?? Model.TransactionDate ?? DateTime.Now;
        var documentNumberResult = await documentNumberService.ReserveDocumentNumberAsync(Model.DocumentType, issueDate);

        documentNumberResult.TryGetData(out var documentNumber);

        // An empty reservation leaves the existing number in place.
        if (string.IsNullOrWhiteSpace(documentNumber))
            return;

        // RequestXmlText is read after the await, so the number goes into the latest text rather
        // than the text from when the call started.
        SetRequestXmlText(SetInvoiceDocumentNumberInXml(RequestXmlText, documentNumber), true);
        Model?.Invalidate();
    }

    /// <summary>
    /// Returns the normalized DocumentType of the top-level AdditionalDocumentReference whose ID is
    /// gonderimSekli. It returns null for empty text, a missing reference or unparsable XML.
    /// </summary>
    private static string GetArchiveDeliveryTypeFromXml(string xmlContent)
    {
        if (string.IsNullOrWhiteSpace(xmlContent))
            return null;

        try
        {
            var document = XDocument.Parse(xmlContent, LoadOptions.PreserveWhitespace);
            var root = document.Root;
            var reference = root?.Elements().FirstOrDefault(x => x.Name.LocalName == "AdditionalDocumentReference"
                && x.Elements().Any(y => y.Name.LocalName == "ID" && y.Value == "gonderimSekli"));
            var id = reference?.Elements().FirstOrDefault(x => x.Name.LocalName == "DocumentType")?.Value;

            return EArchiveDeliveryTypeManager.Normalize(id);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Writes the delivery type into the gonderimSekli reference and creates the reference if it is
    /// missing. It returns the reserialized XML, or the input unchanged when the input is blank or
    /// has no root.
    /// </summary>
    private static string SetArchiveDeliveryTypeInXml(string xmlContent, string deliveryType)
    {
        if (string.IsNullOrWhiteSpace(xmlContent))
            return xmlContent;

        var normalizedDeliveryType = EArchiveDeliveryTypeManager.Normalize(deliveryType);
        var document = XDocument.Parse(xmlContent, LoadOptions.PreserveWhitespace);
        var root = document.Root;

        if (root == null)
            return xmlContent;

        var reference = root.Elements().FirstOrDefault(x => x.Name.LocalName == "AdditionalDocumentReference"
            && x.Elements().Any(y => y.Name.LocalName == "ID" && y.Value == "gonderimSekli"));

        if (reference == null)
        {
            // The new reference uses the document's own cac and cbc prefixes when declared,
            // otherwise the UBL namespace URIs.
            var cacNamespace = root.GetNamespaceOfPrefix("cac")
                ?? XNamespace.Get("urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            var cbcNamespace = root.GetNamespaceOfPrefix("cbc")
                ?? XNamespace.Get("urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            // The reference's IssueDate copies the invoice's IssueDate, or uses the current date
            // when that is missing or unparsable.
            var issueDate = ResolveIssueDateFromXml(document);

            reference = new XElement(cacNamespace + "AdditionalDocumentReference",
                new XElement(cbcNamespace + "ID", "gonderimSekli"),
                new XElement(cbcNamespace + "IssueDate", issueDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
                new XElement(cbcNamespace + "DocumentType", normalizedDeliveryType));

            // Placed right after LineCountNumeric when present, otherwise appended as the root's
            // last child.
            var insertAfter = root.Elements().FirstOrDefault(x => x.Name.LocalName == "LineCountNumeric");

            if (insertAfter != null)
                insertAfter.AddAfterSelf(reference);
            else
                root.Add(reference);
        }
        else
        {
            var documentTypeElement = reference.Elements().FirstOrDefault(x => x.Name.LocalName == "DocumentType");

            // If the reference has no DocumentType child, it is left unchanged.
            if (documentTypeElement != null)
                documentTypeElement.Value = normalizedDeliveryType;
        }

        // Same serialization as every write-back in this class: the declaration, a newline, then
        // the unformatted document. Without a declaration, the result starts with the newline.
        return document.Declaration?.ToString() + Environment.NewLine + document.ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// Sets the top-level ProfileID only if that element exists, and never creates it.
    /// </summary>
    private static string SetInvoiceProfileIdInXml(string xmlContent, string profileId)
    {
        if (string.IsNullOrWhiteSpace(xmlContent))
            return xmlContent;

        var document = XDocument.Parse(xmlContent, LoadOptions.PreserveWhitespace);
        var profileIdElement = document.Root?.Elements().FirstOrDefault(x => x.Name.LocalName == "ProfileID");

        if (profileIdElement != null)
            profileIdElement.Value = profileId ?? string.Empty;

        return document.Declaration?.ToString() + Environment.NewLine + document.ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// Only the root's direct ID child, the invoice number, is changed. IDs inside parties or lines
    /// are not.
    /// </summary>
    private static string SetInvoiceDocumentNumberInXml(string xmlContent, string documentNumber)
    {
        if (string.IsNullOrWhiteSpace(xmlContent))
            return xmlContent;

        var document = XDocument.Parse(xmlContent, LoadOptions.PreserveWhitespace);
        var invoiceIdElement = document.Root?.Elements().FirstOrDefault(x => x.Name.LocalName == "ID");

        if (invoiceIdElement != null)
            invoiceIdElement.Value = documentNumber ?? string.Empty;

        return document.Declaration?.ToString() + Environment.NewLine + document.ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// Parses IssueDate with invariant culture and falls back to the current time when it is
    /// missing or unreadable.
    /// </summary>
    private static DateTime ResolveIssueDateFromXml(XDocument document)
    {
        var issueDateText = document.Root?.Elements().FirstOrDefault(x => x.Name.LocalName == "IssueDate")?.Value;

        return DateTime.TryParse(issueDateText, CultureInfo.InvariantCulture, DateTimeStyles.None, out var issueDate)
            ? issueDate
            : DateTime.Now;
    }

    /// <summary>
    /// Sets the top-level UUID only if that element exists, and never creates it.
    /// </summary>
    private static string SetInvoiceUuidInXml(string xmlContent, string uuid)
    {
        if (string.IsNullOrWhiteSpace(xmlContent))
            return xmlContent;

        var document = XDocument.Parse(xmlContent, LoadOptions.PreserveWhitespace);
        var uuidElement = document.Root?.Elements().FirstOrDefault(x => x.Name.LocalName == "UUID");

        if (uuidElement != null)
            uuidElement.Value = uuid ?? string.Empty;

        return document.Declaration?.ToString() + Environment.NewLine + document.ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// Rebuilds every section from the XML text. Header, remark and totals are reset first, so
    /// empty or unparsable text leaves them blank.
    /// </summary>
    private void LoadInvoiceLinesFromXml(string xml)
    {
        isParsingRequestXml = true;

        try
        {
            ClearInvoiceLines();
            requestXmlDocument = null;
            LoadHeaderFromXml(null);
            LoadInvoiceRemarkFromXml(null);
            LoadTotalsFromXml(null);

            if (string.IsNullOrWhiteSpace(xml))
                return;

            // The parsed document is kept, and all later section edits change this same instance.
            requestXmlDocument = XDocument.Parse(xml, LoadOptions.PreserveWhitespace);
            LoadHeaderFromXml(requestXmlDocument);
            LoadInvoiceRemarkFromXml(requestXmlDocument);
            LoadTotalsFromXml(requestXmlDocument);
            // Customer fields are read under their own flag. When the XML has no customer party,
            // the values loaded from the invoice stay.
            LoadCustomerInfoFromXml(requestXmlDocument);
            // Lines are found at any depth here. ReplaceInvoiceLines works only on the root's
            // direct InvoiceLine children.
            var invoiceLineElements = requestXmlDocument.Descendants().Where(x => x.Name.LocalName == "InvoiceLine").ToList();

            for (var index = 0; index < invoiceLineElements.Count; index++)
            {
                var element = invoiceLineElements[index];
                var quantityElement = Child(element, "InvoicedQuantity");
                // Only the first TaxSubtotal in the line is read for VAT base, amount and rate.
                var taxSubtotal = element.Descendants().FirstOrDefault(x => x.Name.LocalName == "TaxSubtotal");
                var item = Child(element, "Item");
                var sellersItem = item == null ? null : Child(item, "SellersItemIdentification");
                var price = Child(element, "Price");
                // Missing numbers read as 0 and missing text as null.
                var lineItem = new EInvoiceXmlLineItemViewModel
                {
                    LineIndex = index,
                    LineNumber = ReadString(element, "ID"),
                    Notes = ReadString(element, "Note"),
                    Quantity = ReadDecimal(quantityElement?.Value),
                    UnitCode = quantityElement?.Attribute("unitCode")?.Value,
                    LineTotal = ReadDecimal(ReadString(element, "LineExtensionAmount")),
                    VatBase = ReadDecimal(ReadString(taxSubtotal, "TaxableAmount")),
                    VatAmount = ReadDecimal(ReadString(taxSubtotal, "TaxAmount")),
                    VatRate = ReadDecimal(ReadString(taxSubtotal, "Percent")),
                    ItemDescription = ReadString(item, "Description"),
                    ItemName = ReadString(item, "Name"),
                    ItemCode = ReadString(sellersItem, "ID"),
                    UnitPrice = ReadDecimal(ReadString(price, "PriceAmount"))
                };

                // Adding the line runs InvoiceLines_CollectionChanged, which applies defaults and
                // recalculates it. The shown line total and VAT therefore come from quantity times
                // price, not from the XML amounts.
                InvoiceLines.Add(lineItem);
            }
        }
        catch
        {
            // Malformed XML is swallowed. With no cached document, section write-backs stay off
            // until valid text is parsed.
            requestXmlDocument = null;
            ClearInvoiceLines();
            LoadInvoiceRemarkFromXml(null);
        }
        finally
        {
            isParsingRequestXml = false;
        }
    }

    private void ClearInvoiceLines()
    {
        InvoiceLines.Clear();
    }

    /// <summary>
    /// Keeps per-line handlers attached only to lines in the collection, and renumbers after every
    /// change. Outside parsing, the whole line list is also written back into the XML.
    /// </summary>
    private void InvoiceLines_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems != null)
        {
            foreach (var item in e.OldItems.OfType<EInvoiceXmlLineItemViewModel>())
                item.PropertyChanged -= InvoiceLine_PropertyChanged;
        }

        if (e.NewItems != null)
        {
            foreach (var item in e.NewItems.OfType<EInvoiceXmlLineItemViewModel>())
            {
                // Removing before adding keeps a line re-added to the collection from getting two
                // handlers.
                item.PropertyChanged -= InvoiceLine_PropertyChanged;
                item.PropertyChanged += InvoiceLine_PropertyChanged;
                EnsureInvoiceLineDefaults(item);
            }
        }

        RenumberInvoiceLines();

        if (isParsingRequestXml || requestXmlDocument == null)
            return;

        UpdateRequestXmlFromInvoiceLines();
    }

    /// <summary>
    /// Any user edit to a line rewrites all lines and totals in the XML. Edits made while parsing
    /// or by internal updates are ignored.
    /// </summary>
    private void InvoiceLine_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (isParsingRequestXml || isUpdatingInvoiceLine || sender is not EInvoiceXmlLineItemViewModel lineItem)
            return;

        // Only these three inputs trigger recalculation. Edits to the derived amounts are written
        // back as they are.
        if (e.PropertyName is nameof(EInvoiceXmlLineItemViewModel.Quantity) or nameof(EInvoiceXmlLineItemViewModel.UnitPrice) or nameof(EInvoiceXmlLineItemViewModel.VatRate))
            RecalculateLine(lineItem);

        UpdateRequestXmlFromInvoiceLines();
    }

    private void Header_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (isParsingRequestXml || isUpdatingHeaderSection || requestXmlDocument == null)
            return;

        UpdateRequestXmlFromHeader();
    }

    private void Totals_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (isParsingRequestXml || isUpdatingTotalsSection || requestXmlDocument == null)
            return;

        UpdateRequestXmlFromTotals();
    }

    /// <summary>
    /// Derives a line's amounts from quantity, price and VAT rate, with both results rounded to two
    /// places by decimal.Round's default to-even rule. For example, quantity 3 at 12.50 with rate
    /// 20 gives total and base 37.50 and VAT 7.50. Quantity 3 at 1.255 gives 3.765, which rounds to
    /// 3.76.
    /// </summary>
    private void RecalculateLine(EInvoiceXmlLineItemViewModel lineItem)
    {
        isUpdatingInvoiceLine = true;

        try
        {
            var lineTotal = decimal.Round(lineItem.Quantity * lineItem.UnitPrice, 2);

            lineItem.LineTotal = lineTotal;
            // The VAT base is always set equal to the line total.
            lineItem.VatBase = lineTotal;
            lineItem.VatAmount = decimal.Round(lineTotal * lineItem.VatRate / 100m, 2);
        }
        finally
        {
            isUpdatingInvoiceLine = false;
        }
    }

    /// <summary>
    /// Writes the line list back into the XML, then the line count and the recomputed totals, and
    /// publishes the result without reparsing.
    /// </summary>
    private void UpdateRequestXmlFromInvoiceLines()
    {
        var root = requestXmlDocument?.Root;

        if (root == null)
            return;

        RenumberInvoiceLines();
        ReplaceInvoiceLines(root);
        // The count is set only if LineCountNumeric already exists.
        SetChildValue(root, "LineCountNumeric", InvoiceLines.Count.ToString(CultureInfo.InvariantCulture));
        // Reloaded under the header flag, so Header shows the new count without writing it back
        // again.
        LoadHeaderFromXml(requestXmlDocument);
        UpdateInvoiceTotals();

        SetRequestXmlText(requestXmlDocument.Declaration?.ToString() + Environment.NewLine + requestXmlDocument.ToString(SaveOptions.DisableFormatting), false);
    }

    /// <summary>
    /// Writes the customer fields into the AccountingCustomerParty element and creates any missing
    /// elements along the way.
    /// </summary>
    private void UpdateRequestXmlFromCustomerInfo()
    {
        var root = requestXmlDocument?.Root;

        if (root == null)
            return;

        var cacNamespace = root.GetNamespaceOfPrefix("cac")
            ?? XNamespace.Get("urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
        var cbcNamespace = root.GetNamespaceOfPrefix("cbc")
            ?? XNamespace.Get("urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
        var customerParty = root.Elements().FirstOrDefault(x => x.Name.LocalName == "AccountingCustomerParty");

        if (customerParty == null)
        {
            customerParty = new XElement(cacNamespace + "AccountingCustomerParty");
            // A new party goes before the first of these siblings in document order, or at the end
            // when none exists.
            var insertBefore = root.Elements().FirstOrDefault(x =>
                x.Name.LocalName is "AccountingSupplierParty" or "TaxTotal" or "AllowanceCharge" or "InvoiceLine" or "LegalMonetaryTotal");

            if (insertBefore != null)
                insertBefore.AddBeforeSelf(customerParty);
            else
                root.Add(customerParty);
        }

        var party = EnsureChild(customerParty, cacNamespace, "Party");
        var customerIdentification = EnsureChild(party, cacNamespace, "PartyIdentification");
        var taxNumberElement = EnsureChild(customerIdentification, cbcNamespace, "ID");
        // The ID is trimmed but not reduced to digits. Its length picks schemeID: 11 characters
        // give TCKN, any other length gives VKN.
        var normalizedTaxNumber = (CustomerTaxNumber ?? string.Empty).Trim();

        taxNumberElement.Value = normalizedTaxNumber;
        taxNumberElement.SetAttributeValue("schemeID", normalizedTaxNumber.Length == 11 ? "TCKN" : "VKN");

        var partyName = EnsureChild(party, cacNamespace, "PartyName");
        // For an 11-character ID only the company name is used, and a null name becomes empty.
        // Otherwise the company name is used, or the customer name when it is null.
        SetOrCreateChildValue(partyName, cbcNamespace, "Name", normalizedTaxNumber.Length == 11
            ? CustomerCompanyName
            : CustomerCompanyName ?? CustomerName);

        var postalAddress = EnsureChild(party, cacNamespace, "PostalAddress");
        SetOrCreateChildValue(postalAddress, cbcNamespace, "StreetName", CustomerAddress);
        // These fields are rewritten with their own values, which keeps existing ones and creates
        // missing ones as empty elements.
        SetOrCreateChildValue(postalAddress, cbcNamespace, "BuildingName", ReadString(postalAddress, "BuildingName"));
        SetOrCreateChildValue(postalAddress, cbcNamespace, "BuildingNumber", ReadString(postalAddress, "BuildingNumber"));
        SetOrCreateChildValue(postalAddress, cbcNamespace, "CitySubdivisionName", ReadString(postalAddress, "CitySubdivisionName"));
        SetOrCreateChildValue(postalAddress, cbcNamespace, "CityName", ReadString(postalAddress, "CityName"));
        SetOrCreateChildValue(postalAddress, cbcNamespace, "PostalZone", ReadString(postalAddress, "PostalZone"));
        SetOrCreateChildValue(postalAddress, cbcNamespace, "Region", ReadString(postalAddress, "Region"));
        var country = EnsureChild(postalAddress, cacNamespace, "Country");
        // TR and Türkiye are used only when the element is missing. An existing empty element
        // stays empty.
        SetOrCreateChildValue(country, cbcNamespace, "IdentificationCode", ReadString(country, "IdentificationCode") ?? "TR");
        SetOrCreateChildValue(country, cbcNamespace, "Name", ReadString(country, "Name") ?? "Türkiye");

        var partyTaxScheme = EnsureChild(EnsureChild(party, cacNamespace, "PartyTaxScheme"), cacNamespace, "TaxScheme");
        SetOrCreateChildValue(partyTaxScheme, cbcNamespace, "Name", CustomerTaxOffice);

        var contact = EnsureChild(party, cacNamespace, "Contact");
        SetOrCreateChildValue(contact, cbcNamespace, "Telephone", ReadString(contact, "Telephone"));
        SetOrCreateChildValue(contact, cbcNamespace, "Telefax", ReadString(contact, "Telefax"));
        SetOrCreateChildValue(contact, cbcNamespace, "ElectronicMail", CustomerEmailAddress);

        var existingPerson = Child(party, "Person");

        // A Person is written only for an 11-character ID and a name of at least two words, and
        // any existing Person is removed otherwise. For example, "First Middle Last" gives
        // FirstName "First" and FamilyName "Middle Last".
        if (normalizedTaxNumber.Length == 11 && TrySplitPersonName((CustomerName ?? string.Empty).Trim(), out var firstName, out var familyName))
        {
            var person = EnsureChild(party, cacNamespace, "Person");
            SetOrCreateChildValue(person, cbcNamespace, "FirstName", firstName);
            SetOrCreateChildValue(person, cbcNamespace, "FamilyName", familyName);
        }
        else
        {
            existingPerson?.Remove();
        }

        SetRequestXmlText(requestXmlDocument.Declaration?.ToString() + Environment.NewLine + requestXmlDocument.ToString(SaveOptions.DisableFormatting), false);
    }

    /// <summary>
    /// Applies defaults to a newly added line: quantity at least 1, and a unit code copied from
    /// another line or C62. It then recalculates the line's amounts.
    /// </summary>
    private void EnsureInvoiceLineDefaults(EInvoiceXmlLineItemViewModel lineItem)
    {
        isUpdatingInvoiceLine = true;

        try
        {
            // Zero or negative quantities, including those read from XML, become 1.
            if (lineItem.Quantity <= 0)
                lineItem.Quantity = 1;

            if (string.IsNullOrWhiteSpace(lineItem.UnitCode))
            {
                lineItem.UnitCode = InvoiceLines
                    .FirstOrDefault(x => x != lineItem && !string.IsNullOrWhiteSpace(x.UnitCode))
                    ?.UnitCode ?? "C62";
            }

            RecalculateLine(lineItem);
        }
        finally
        {
            isUpdatingInvoiceLine = false;
        }
    }

    /// <summary>
    /// Fills the customer properties from the XML's customer Party. It changes nothing when the
    /// party is missing.
    /// </summary>
    private void LoadCustomerInfoFromXml(XDocument document)
    {
        isUpdatingCustomerSection = true;

        try
        {
            var customerParty = document?.Root?.Elements().FirstOrDefault(x => x.Name.LocalName == "AccountingCustomerParty")
                ?.Elements().FirstOrDefault(x => x.Name.LocalName == "Party");

            if (customerParty == null)
                return;

            var customerPersonElement = Child(customerParty, "Person");
            var allElementPartyName = ReadString(Child(customerParty, "PartyName"), "Name");
            var personFirstName = ReadString(customerPersonElement, "FirstName");
            var personFamilyName = ReadString(customerPersonElement, "FamilyName");
            var personFullName = string.Join(" ", new[] { personFirstName, personFamilyName }.Where(x => !string.IsNullOrWhiteSpace(x)));

            // The person's full name wins over PartyName.
            CustomerName = !string.IsNullOrWhiteSpace(personFullName) ? personFullName : allElementPartyName;
            // When the person's name and PartyName match exactly, the company name is cleared, so
            // the same text is not shown twice.
            CustomerCompanyName = !string.IsNullOrWhiteSpace(personFullName) && string.Equals(personFullName, allElementPartyName, StringComparison.Ordinal)
                ? null
                : allElementPartyName;
            CustomerTaxNumber = ReadString(Child(customerParty, "PartyIdentification"), "ID");
            CustomerTaxOffice = ReadString(Child(Child(customerParty, "PartyTaxScheme"), "TaxScheme"), "Name");
            CustomerEmailAddress = ReadString(Child(customerParty, "Contact"), "ElectronicMail");
            CustomerAddress = ReadString(Child(customerParty, "PostalAddress"), "StreetName");
        }
        finally
        {
            isUpdatingCustomerSection = false;
        }
    }

    /// <summary>
    /// Line numbers are always 1-based positions in the collection, for example "1", "2", "3". Any
    /// LineNumber read from the XML is overwritten.
    /// </summary>
    private void RenumberInvoiceLines()
    {
        isUpdatingInvoiceLine = true;

        try
        {
            for (var index = 0; index < InvoiceLines.Count; index++)
                InvoiceLines[index].LineNumber = (index + 1).ToString(CultureInfo.InvariantCulture);
        }
        finally
        {
            isUpdatingInvoiceLine = false;
        }
    }

    /// <summary>
    /// Replaces the root's InvoiceLine elements with ones built from the collection, in the
    /// collection's order. An empty collection removes them all.
    /// </summary>
    private void ReplaceInvoiceLines(XElement root)
    {
        var existingInvoiceLines = root.Elements().Where(x => x.Name.LocalName == "InvoiceLine").ToList();
        // The last existing line is cloned for each new element, so children this class does not
        // edit are carried over.
        var templateLine = existingInvoiceLines.LastOrDefault();
        var replacementElements = InvoiceLines.Select(lineItem => CreateInvoiceLineElement(root, templateLine, lineItem)).ToList();

        if (existingInvoiceLines.Count > 0)
        {
            // New elements are inserted before the first old line and the old lines are then
            // removed, so the lines keep their position in the document.
            existingInvoiceLines[0].AddBeforeSelf(replacementElements);

            foreach (var element in existingInvoiceLines)
                element.Remove();

            return;
        }

        // With no existing lines, new lines go after the last tax or allowance element, else
        // before LegalMonetaryTotal, else at the end.
        var insertAfter = root.Elements().LastOrDefault(x => x.Name.LocalName is "TaxTotal" or "WithholdingTaxTotal" or "AllowanceCharge");

        if (insertAfter != null)
        {
            insertAfter.AddAfterSelf(replacementElements);

            return;
        }

        var insertBefore = root.Elements().FirstOrDefault(x => x.Name.LocalName == "LegalMonetaryTotal");

        if (insertBefore != null)
        {
            insertBefore.AddBeforeSelf(replacementElements);

            return;
        }

        root.Add(replacementElements);
    }

    /// <summary>
    /// Builds one InvoiceLine from a view-model line, starting from a clone of the template when
    /// there is one.
    /// </summary>
    private static XElement CreateInvoiceLineElement(XElement root, XElement templateLine, EInvoiceXmlLineItemViewModel lineItem)
    {
        var invoiceLineNamespace = root.GetNamespaceOfPrefix("cac")
            ?? templateLine?.Name.Namespace
            ?? XNamespace.Get("urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
        // cbc falls back to the namespace of the root's first child before the fixed UBL URI.
        var cbcNamespace = root.GetNamespaceOfPrefix("cbc")
            ?? root.Elements().FirstOrDefault()?.Name.Namespace
            ?? XNamespace.Get("urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
        var lineElement = templateLine != null
            ? new XElement(templateLine)
            : new XElement(invoiceLineNamespace + "InvoiceLine");

        SetOrCreateChildValue(lineElement, cbcNamespace, "ID", lineItem.LineNumber);
        SetOrCreateChildValue(lineElement, cbcNamespace, "Note", lineItem.Notes);

        SetOrCreateAmountValue(lineElement, cbcNamespace, "LineExtensionAmount", lineItem.LineTotal);

        var quantityElement = EnsureChild(lineElement, cbcNamespace, "InvoicedQuantity");
        quantityElement.Value = Format(lineItem.Quantity);
        quantityElement.SetAttributeValue("unitCode", lineItem.UnitCode ?? string.Empty);

        var taxTotal = EnsureChild(lineElement, invoiceLineNamespace, "TaxTotal");
        SetOrCreateAmountValue(taxTotal, cbcNamespace, "TaxAmount", lineItem.VatAmount);

        // EnsureChild returns the first TaxSubtotal. Any further subtotals in the cloned template
        // remain unchanged.
        var taxSubtotal = EnsureChild(taxTotal, invoiceLineNamespace, "TaxSubtotal");
        SetOrCreateAmountValue(taxSubtotal, cbcNamespace, "TaxableAmount", lineItem.VatBase);
        SetOrCreateAmountValue(taxSubtotal, cbcNamespace, "TaxAmount", lineItem.VatAmount);
        SetOrCreateChildValue(taxSubtotal, cbcNamespace, "Percent", Format(lineItem.VatRate));

        var taxScheme = EnsureChild(EnsureChild(taxSubtotal, invoiceLineNamespace, "TaxCategory"), invoiceLineNamespace, "TaxScheme");
        // The tax scheme name and type code are always set to these fixed values.
        SetOrCreateChildValue(taxScheme, cbcNamespace, "Name", "KDV");
        SetOrCreateChildValue(taxScheme, cbcNamespace, "TaxTypeCode", "0015");

        var item = EnsureChild(lineElement, invoiceLineNamespace, "Item");
        SetOrCreateChildValue(item, cbcNamespace, "Description", lineItem.ItemDescription);
        SetOrCreateChildValue(item, cbcNamespace, "Name", lineItem.ItemName);
        SetOrCreateChildValue(EnsureChild(item, invoiceLineNamespace, "SellersItemIdentification"), cbcNamespace, "ID", lineItem.ItemCode);

        SetOrCreateAmountValue(EnsureChild(lineElement, invoiceLineNamespace, "Price"), cbcNamespace, "PriceAmount", lineItem.UnitPrice);

        return lineElement;
    }

    /// <summary>
    /// Writes the header fields into existing top-level elements only. Missing elements are not
    /// created.
    /// </summary>
    private void UpdateRequestXmlFromHeader()
    {
        var root = requestXmlDocument?.Root;

        if (root == null)
            return;

        SetChildValue(root, "ID", Header.InvoiceId);
        SetChildValue(root, "CopyIndicator", Header.CopyIndicator ? "true" : "false");
        // A null issue date writes an empty IssueDate.
        SetChildValue(root, "IssueDate", Header.IssueDate?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        SetChildValue(root, "IssueTime", Header.IssueTimeText);
        SetChildValue(root, "InvoiceTypeCode", Header.InvoiceTypeCode);
        SetChildValue(root, "DocumentCurrencyCode", Header.DocumentCurrencyCode);
        SetChildValue(root, "LineCountNumeric", Header.LineCountNumeric.ToString(CultureInfo.InvariantCulture));

        SetRequestXmlText(requestXmlDocument.Declaration?.ToString() + Environment.NewLine + requestXmlDocument.ToString(SaveOptions.DisableFormatting), false);
    }

    /// <summary>
    /// Replaces all top-level Note elements with one per non-blank line of the remark.
    /// </summary>
    private void UpdateRequestXmlFromInvoiceRemark()
    {
        var root = requestXmlDocument?.Root;

        if (root == null)
            return;

        root.Elements().Where(x => x.Name.LocalName == "Note").Remove();

        // Splits on any newline style, trims each piece and drops blanks. For example, "a\n\n  b"
        // gives the notes "a" and "b".
        var remarks = (InvoiceRemarkText ?? string.Empty)
            .Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None)
            .Select(x => x?.Trim())
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .ToList();

        if (remarks.Count > 0)
        {
            var cbcNamespace = root.GetNamespaceOfPrefix("cbc")
                ?? root.Elements().FirstOrDefault()?.Name.Namespace
                ?? XNamespace.Get("urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            var insertAfter = root.Elements().FirstOrDefault(x => x.Name.LocalName == "InvoiceTypeCode");
            var noteElements = remarks.Select(x => new XElement(cbcNamespace + "Note", x)).ToList();

            if (insertAfter != null)
            {
                // Each AddAfterSelf inserts right after InvoiceTypeCode, so adding in reverse
                // keeps the notes in their original order.
                for (var index = noteElements.Count - 1; index >= 0; index--)
                    insertAfter.AddAfterSelf(noteElements[index]);
            }
            else
            {
                root.Add(noteElements);
            }
        }

        SetRequestXmlText(requestXmlDocument.Declaration?.ToString() + Environment.NewLine + requestXmlDocument.ToString(SaveOptions.DisableFormatting), false);
    }

    /// <summary>
    /// Writes user-edited totals into existing LegalMonetaryTotal children and the first top-level
    /// TaxTotal. A missing parent makes the matching write do nothing.
    /// </summary>
    private void UpdateRequestXmlFromTotals()
    {
        var root = requestXmlDocument?.Root;

        if (root == null)
            return;

        var legalMonetaryTotal = root.Descendants().FirstOrDefault(x => x.Name.LocalName == "LegalMonetaryTotal");

        SetChildValue(legalMonetaryTotal, "LineExtensionAmount", Format(Totals.LineExtensionAmount));
        SetChildValue(legalMonetaryTotal, "TaxExclusiveAmount", Format(Totals.TaxExclusiveAmount));
        SetChildValue(legalMonetaryTotal, "TaxInclusiveAmount", Format(Totals.TaxInclusiveAmount));
        SetChildValue(legalMonetaryTotal, "AllowanceTotalAmount", Format(Totals.AllowanceTotalAmount));
        SetChildValue(legalMonetaryTotal, "ChargeTotalAmount", Format(Totals.ChargeTotalAmount));
        SetChildValue(legalMonetaryTotal, "PayableAmount", Format(Totals.PayableAmount));
        SetChildValue(root.Elements().FirstOrDefault(x => x.Name.LocalName == "TaxTotal"), "TaxAmount", Format(Totals.TaxAmount));

        SetRequestXmlText(requestXmlDocument.Declaration?.ToString() + Environment.NewLine + requestXmlDocument.ToString(SaveOptions.DisableFormatting), false);
    }

    private void UpdateInvoiceTotals()
    {
        var lineExtensionAmount = InvoiceLines.Sum(x => x.LineTotal);
        var taxAmount = InvoiceLines.Sum(x => x.VatAmount);
        var legalMonetaryTotal = requestXmlDocument.Descendants().FirstOrDefault(x => x.Name.LocalName == "LegalMonetaryTotal");
        var allowanceTotalAmount = ReadDecimal(ReadString(legalMonetaryTotal, "AllowanceTotalAmount"));
        var payableAmount = lineExtensionAmount + taxAmount - allowanceTotalAmount;
        var invoiceTaxTotal = requestXmlDocument.Root?.Elements().FirstOrDefault(x => x.Name.LocalName == "TaxTotal");

        SetChildValue(invoiceTaxTotal, "TaxAmount", Format(taxAmount));
        RebuildInvoiceTaxSubtotals(invoiceTaxTotal);
        SetChildValue(legalMonetaryTotal, "LineExtensionAmount", Format(lineExtensionAmount));
        // TaxExclusiveAmount is floored at 0. Payable is not floored.
        SetChildValue(legalMonetaryTotal, "TaxExclusiveAmount", Format(Math.Max(0, lineExtensionAmount - allowanceTotalAmount)));
        SetChildValue(legalMonetaryTotal, "TaxInclusiveAmount", Format(payableAmount));
        SetChildValue(legalMonetaryTotal, "PayableAmount", Format(payableAmount));

        // Reloaded under the totals flag, so Totals shows the new amounts without writing them
        // back again.
        LoadTotalsFromXml(requestXmlDocument);
    }

    /// <summary>
    /// Fills Header from the root's direct children. A null document gives null texts, false, a
    /// null date and a count of 0.
    /// </summary>
    private void LoadHeaderFromXml(XDocument document)
    {
        isUpdatingHeaderSection = true;

        try
        {
            var root = document?.Root;

            Header.InvoiceId = ReadString(root, "ID");
            Header.CopyIndicator = string.Equals(ReadString(root, "CopyIndicator"), "true", StringComparison.OrdinalIgnoreCase);
            Header.IssueDate = DateTime.TryParse(ReadString(root, "IssueDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var issueDate) ? issueDate : null;
            Header.IssueTimeText = ReadString(root, "IssueTime");
            Header.InvoiceTypeCode = ReadString(root, "InvoiceTypeCode");
            Header.DocumentCurrencyCode = ReadString(root, "DocumentCurrencyCode");
            Header.LineCountNumeric = ReadInt(ReadString(root, "LineCountNumeric"));
        }
        finally
        {
            isUpdatingHeaderSection = false;
        }
    }

    private void LoadInvoiceRemarkFromXml(XDocument document)
    {
        isUpdatingInvoiceRemarkSection = true;

        try
        {
            var root = document?.Root;

            // Notes are joined with the platform newline. No document gives null, and a document
            // without notes gives an empty string.
            InvoiceRemarkText = root == null
                ? null
                : string.Join(Environment.NewLine, root.Elements().Where(x => x.Name.LocalName == "Note").Select(x => x.Value));
        }
        finally
        {
            isUpdatingInvoiceRemarkSection = false;
        }
    }

    /// <summary>
    /// Fills Totals from the first LegalMonetaryTotal at any depth and the first top-level
    /// TaxTotal. Missing amounts read as 0.
    /// </summary>
    private void LoadTotalsFromXml(XDocument document)
    {
        isUpdatingTotalsSection = true;

        try
        {
            var root = document?.Root;
            var legalMonetaryTotal = root?.Descendants().FirstOrDefault(x => x.Name.LocalName == "LegalMonetaryTotal");
            var invoiceTaxTotal = root?.Elements().FirstOrDefault(x => x.Name.LocalName == "TaxTotal");

            Totals.LineExtensionAmount = ReadDecimal(ReadString(legalMonetaryTotal, "LineExtensionAmount"));
            Totals.TaxExclusiveAmount = ReadDecimal(ReadString(legalMonetaryTotal, "TaxExclusiveAmount"));
            Totals.TaxInclusiveAmount = ReadDecimal(ReadString(legalMonetaryTotal, "TaxInclusiveAmount"));
            Totals.AllowanceTotalAmount = ReadDecimal(ReadString(legalMonetaryTotal, "AllowanceTotalAmount"));
            Totals.ChargeTotalAmount = ReadDecimal(ReadString(legalMonetaryTotal, "ChargeTotalAmount"));
            Totals.PayableAmount = ReadDecimal(ReadString(legalMonetaryTotal, "PayableAmount"));
            Totals.TaxAmount = ReadDecimal(ReadString(invoiceTaxTotal, "TaxAmount"));
        }
        finally
        {
            isUpdatingTotalsSection = false;
        }
    }

    /// <summary>
    /// Replaces the invoice-level subtotals with one per distinct VAT rate, in ascending rate
    /// order. For example, lines at 20, 10 and 20 percent give a 10 subtotal and then a 20 subtotal
    /// with the two lines summed.
    /// </summary>
    private void RebuildInvoiceTaxSubtotals(XElement invoiceTaxTotal)
    {
        if (invoiceTaxTotal == null)
            return;

        // New subtotal elements take the TaxTotal's own namespace.
        var namespaceName = invoiceTaxTotal.Name.Namespace;
        var cbcNamespace = invoiceTaxTotal.GetNamespaceOfPrefix("cbc")
            ?? invoiceTaxTotal.Elements().FirstOrDefault(x => x.Name.LocalName == "TaxAmount")?.Name.Namespace
            ?? XNamespace.Get("urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");

        invoiceTaxTotal.Elements().Where(x => x.Name.LocalName == "TaxSubtotal").Remove();

        foreach (var group in InvoiceLines.GroupBy(x => x.VatRate).OrderBy(x => x.Key))
        {
            invoiceTaxTotal.Add(new XElement(namespaceName + "TaxSubtotal",
                AmountElement(cbcNamespace, "TaxableAmount", group.Sum(x => x.VatBase)),
                AmountElement(cbcNamespace, "TaxAmount", group.Sum(x => x.VatAmount)),
                new XElement(cbcNamespace + "Percent", Format(group.Key)),
                new XElement(namespaceName + "TaxCategory",
                    new XElement(namespaceName + "TaxScheme",
                        new XElement(cbcNamespace + "Name", "KDV"),
                        new XElement(cbcNamespace + "TaxTypeCode", "0015")))));
        }
    }

    private static XElement Child(XElement element, string localName)
    {
        // Matches the first direct child by local name in any namespace. A null parent gives null,
        // so lookup chains need no null checks.
        return element == null ? null : element.Elements().FirstOrDefault(x => x.Name.LocalName == localName);
    }

    private static bool TrySplitPersonName(string fullName, out string firstName, out string familyName)
    {
        firstName = null;
        familyName = null;

        if (string.IsNullOrWhiteSpace(fullName))
            return false;

        // Splits on spaces with empty parts dropped, so repeated spaces do not create blank name
        // parts.
        var parts = fullName.Split(' ', StringSplitOptions.RemoveEmptyEntries);

        if (parts.Length < 2)
            return false;

        firstName = parts.First();
        familyName = string.Join(' ', parts.Skip(1));

        return !string.IsNullOrWhiteSpace(firstName) && !string.IsNullOrWhiteSpace(familyName);
    }

    private static string ReadString(XElement element, string localName)
    {
        // Null when the parent or the child is missing, and an empty string when the element
        // exists but is empty.
        return Child(element, localName)?.Value;
    }

    private static decimal ReadDecimal(string value)
    {
        // Parses with NumberStyles.Any and invariant culture, so "1,234.50" reads as 1234.50. Null
        // or unparsable text gives 0.
        return decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var result) ? result : 0m;
    }

    private static int ReadInt(string value)
    {
        // Only integer text parses, so "3.0" gives 0.
        return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : 0;
    }

    /// <summary>
    /// Updates an existing child only, and never creates one.
    /// </summary>
    private static void SetChildValue(XElement element, string localName, string value)
    {
        var child = Child(element, localName);

        if (child != null)
            child.Value = value ?? string.Empty;
    }

    /// <summary>
    /// Finds an existing child in any namespace or appends a new one in the given namespace. When
    /// the parent is null, the new element is returned without being attached.
    /// </summary>
    private static XElement EnsureChild(XElement element, XNamespace childNamespace, string localName)
    {
        var child = Child(element, localName);

        if (child != null)
            return child;

        child = new XElement(childNamespace + localName);
        element?.Add(child);

        return child;
    }

    private static void SetOrCreateChildValue(XElement element, XNamespace childNamespace, string localName, string value)
    {
        var child = EnsureChild(element, childNamespace, localName);

        if (child != null)
            child.Value = value ?? string.Empty;
    }

    private static void SetOrCreateAmountValue(XElement element, XNamespace childNamespace, string localName, decimal value)
    {
        var child = EnsureChild(element, childNamespace, localName);

        if (child == null)
            return;

        child.Value = Format(value);
        // An existing currencyID is kept, and TRY is used only when the attribute is missing.
        child.SetAttributeValue("currencyID", child.Attribute("currencyID")?.Value ?? "TRY");
    }

    private static XElement AmountElement(XNamespace cbcNamespace, string name, decimal value)
    {
        // Elements built here always carry TRY as the currency.
        return new XElement(cbcNamespace + name,
            new XAttribute("currencyID", "TRY"),
            Format(value));
    }

    private static string Format(decimal value)
    {
        // Always two decimals with a dot and no grouping, for example 5 gives "5.00" and 1234.5
        // gives "1234.50".
        return value.ToString("0.00", CultureInfo.InvariantCulture);
    }
}
