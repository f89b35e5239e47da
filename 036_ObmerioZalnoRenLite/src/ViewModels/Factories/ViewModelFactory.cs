/*
 * Maps a view-type string to the view model behind it, grouped by kind: add-or-edit forms, lists,
 * simple views, empty views and simple CRUD views. Each Create method runs one switch expression
 * over the exact string, resolves the matching concrete type through HostManager, and returns it
 * typed as that group's shared base class. A string that no arm names, including null, reaches the
 * discard arm and throws ArgumentException naming the viewType parameter. The factory holds no
 * state of its own; which instance comes back, and whether it is shared, depends on how
 * HostManager resolves each type. No key appears in more than one switch, so passing a key to
 * another group's method throws.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Adjustment.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Analyzes.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Contact.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.DatabaseCopier.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.FileStore.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Identity.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Note.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Product.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Reminder.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Retail.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Stock.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Translation.Wpf.ViewModels;
using Obmerio.ZalnoRen.Wpf.ViewModels;
using Obmerio.SystemInfo.Wpf.ViewModels;
using Obmerio.Wpf.ViewModels.Factories;

namespace Obmerio.ZalnoRen.Lite.ViewModels.Factories;

/// <summary>
/// Represents a factory for creating view models.
/// </summary>
public class ViewModelFactory : IViewModelFactory
{
    /// <summary>
    /// Creates an instance of an <see cref="Obmerio.Wpf.ViewModels.AddOrEditViewModelBase"/>.
    /// </summary>
    /// <param name="viewType">The type of the view for which the ViewModel is to be created.</param>
    /// <returns>An instance of <see cref="Obmerio.Wpf.ViewModels.AddOrEditViewModelBase"/> based on the specified view type.</returns>
    /// <exception cref="ArgumentException">Thrown when the specified view type does not have a corresponding ViewModel.</exception>
    public Obmerio.Wpf.ViewModels.AddOrEditViewModelBase CreateViewModel(string viewType)
    {
        // Matching is ordinal and case-sensitive, so "AddOrEditNote" returns the
        // AddOrEditNoteViewModel while "addOrEditNote" falls through to the throw. Every arm must
        // convert to AddOrEditViewModelBase, and for the generic calls the compiler checks that,
        // so an arm whose type does not derive from the base will not build. The UserSettings arm
        // instead resolves by Type and casts, which moves that check to run time: if the resolved
        // object is not an AddOrEditViewModelBase, the cast throws InvalidCastException rather
        // than the ArgumentException of the discard arm.
        Obmerio.Wpf.ViewModels.AddOrEditViewModelBase viewModel = viewType switch {
            "AddOrEditAdjustment" => HostManager.GetRequiredService<AddOrEditAdjustmentViewModel>(),
            "AddOrEditCaseDefinition" => HostManager.GetRequiredService<AddOrEditCaseDefinitionViewModel>(),
            "AddOrEditCaseTransaction" => HostManager.GetRequiredService<AddOrEditCaseTransactionViewModel>(),
            "AddOrEditCaseTransactionGroup" => HostManager.GetRequiredService<AddOrEditCaseTransactionGroupViewModel>(),
            "AddOrEditContact" => HostManager.GetRequiredService<AddOrEditContactViewModel>(),
            "AddOrEditCustomer" => HostManager.GetRequiredService<AddOrEditCustomerViewModel>(),
            "AddOrEditCustomerGroup" => HostManager.GetRequiredService<AddOrEditCustomerGroupViewModel>(),
            "AddOrEditCustomerTransaction" => HostManager.GetRequiredService<AddOrEditCustomerTransactionViewModel>(),
            "AddOrEditFile" => HostManager.GetRequiredService<AddOrEditFileViewModel>(),
            "AddOrEditFileGroup" => HostManager.GetRequiredService<AddOrEditFileGroupViewModel>(),
            "AddOrEditInvoice" => HostManager.GetRequiredService<AddOrEditInvoiceViewModel>(),
            "AddOrEditNote" => HostManager.GetRequiredService<AddOrEditNoteViewModel>(),
            "AddOrEditProduct" => HostManager.GetRequiredService<AddOrEditProductViewModel>(),
            "AddOrEditProductBrand" => HostManager.GetRequiredService<AddOrEditProductBrandViewModel>(),
            "AddOrEditProductGroup" => HostManager.GetRequiredService<AddOrEditProductGroupViewModel>(),
            "AddOrEditReminder" => HostManager.GetRequiredService<AddOrEditReminderViewModel>(),
            "AddOrEditStockTransaction" => HostManager.GetRequiredService<AddOrEditStockTransactionViewModel>(),
            "AddOrEditStockTransactionDetail" => HostManager.GetRequiredService<AddOrEditStockTransactionDetailViewModel>(),
            "AddOrEditTranslation" => HostManager.GetRequiredService<AddOrEditTranslationViewModel>(),
            "AddOrEditUser" => HostManager.GetRequiredService<AddOrEditUserViewModel>(),
            "UserSettings" => (Obmerio.Wpf.ViewModels.AddOrEditViewModelBase)HostManager.GetRequiredService(typeof(UserSettingsViewModel)),
            _ => throw new ArgumentException("The ViewType does not have a ViewModel.", nameof(viewType))
        };
        // Reached only when an arm matched, because an unknown key has already thrown inside the
        // switch; no default view model is substituted for a missing key.
        return viewModel;
    }

    /// <summary>
    /// Creates an instance of a list view model based on the specified view type.
    /// </summary>
    /// <param name="viewType">The type of the view model to create.</param>
    /// <returns>An instance of <see cref="Obmerio.Wpf.ViewModels.ListOfViewModelBase"/> corresponding to the specified view type.</returns>
    /// <exception cref="ArgumentException">Thrown when the specified view type does not have a corresponding ViewModel.</exception>
    public Obmerio.Wpf.ViewModels.ListOfViewModelBase CreateListViewModel(string viewType)
    {
        // List keys are mostly "ListOf" plus the entity name, but "Analyzes" and
        // "BulkShortMessageSendingView" also sit here because their view models convert to
        // ListOfViewModelBase. A key belongs to a group by the base type of its view model, not by
        // its prefix. To add a list screen, add an arm with the exact string the caller passes.
        // Without that arm the call compiles but throws ArgumentException at run time.
        Obmerio.Wpf.ViewModels.ListOfViewModelBase listViewModel = viewType switch {
            "Analyzes" => HostManager.GetRequiredService<AnalyzesViewModel>(),
            "BulkShortMessageSendingView" => HostManager.GetRequiredService<BulkShortMessageSendingViewModel>(),
            "ListOfCaseDefinition" => HostManager.GetRequiredService<ListOfCaseDefinitionViewModel>(),
            "ListOfCaseTransaction" => HostManager.GetRequiredService<ListOfCaseTransactionViewModel>(),
            "ListOfCaseTransactionGroup" => HostManager.GetRequiredService<ListOfCaseTransactionGroupViewModel>(),
            "ListOfContact" => HostManager.GetRequiredService<ListOfContactViewModel>(),
            "ListOfCustomer" => HostManager.GetRequiredService<ListOfCustomerViewModel>(),
            "ListOfCustomerGroup" => HostManager.GetRequiredService<ListOfCustomerGroupViewModel>(),
            "ListOfCustomerTransaction" => HostManager.GetRequiredService<ListOfCustomerTransactionViewModel>(),
            "ListOfFile" => HostManager.GetRequiredService<ListOfFileViewModel>(),
            "ListOfFileGroup" => HostManager.GetRequiredService<ListOfFileGroupViewModel>(),
            "ListOfInvoice" => HostManager.GetRequiredService<ListOfInvoiceViewModel>(),
            "ListOfNote" => HostManager.GetRequiredService<ListOfNoteViewModel>(),
            "ListOfProduct" => HostManager.GetRequiredService<ListOfProductViewModel>(),
            "ListOfProductBrand" => HostManager.GetRequiredService<ListOfProductBrandViewModel>(),
            "ListOfProductGroup" => HostManager.GetRequiredService<ListOfProductGroupViewModel>(),
            "ListOfProductSalesDetail" => HostManager.GetRequiredService<ListOfProductSalesDetailViewModel>(),
            "ListOfProductTransaction" => HostManager.GetRequiredService<ListOfProductTransactionViewModel>(),
            "ListOfReminder" => HostManager.GetRequiredService<ListOfReminderViewModel>(),
            "ListOfStockTransaction" => HostManager.GetRequiredService<ListOfStockTransactionViewModel>(),
            "ListOfStockTransactionDetail" => HostManager.GetRequiredService<ListOfStockTransactionDetailViewModel>(),
            "ListOfTranslation" => HostManager.GetRequiredService<ListOfTranslationViewModel>(),
            "ListOfUser" => HostManager.GetRequiredService<ListOfUserViewModel>(),
            _ => throw new ArgumentException("The ViewType does not have a ViewModel.", nameof(viewType))
        };
        // As in the other Create methods, the result comes straight from HostManager, and this
        // method adds no caching. Repeated calls with the same key get whatever HostManager
        // resolves each time.
        return listViewModel;
    }

    /// <summary>
    /// Creates an instance of a simple CRUD view model based on the specified view type.
    /// </summary>
    /// <param name="viewType">The type of the view model to create.</param>
    /// <returns>An instance of <see cref="Obmerio.Wpf.ViewModels.SimpleCrudViewModel"/> corresponding to the specified view type.</returns>
    /// <exception cref="ArgumentException">Thrown when the specified view type does not have a corresponding ViewModel.</exception>
    public Obmerio.Wpf.ViewModels.SimpleCrudViewModel CreateSimpleCrudViewModel(string viewType)
    {
        // No view type maps to a SimpleCrudViewModel here, so every call throws ArgumentException
        // whatever the string, including null. The exception carries the same message as the
        // discard arms in the other methods.
        throw new ArgumentException("The ViewType does not have a ViewModel.", nameof(viewType));
    }

    /// <summary>
    /// Creates a simple view model based on the specified view type.
    /// </summary>
    /// <param name="viewType">The type of the view model to create.</param>
    /// <returns>An instance of <see cref="Obmerio.Wpf.Abstractions.ViewModels.SimpleViewModel"/> corresponding to the specified view type.</returns>
    /// <exception cref="ArgumentException">Thrown when the specified view type does not have a corresponding ViewModel.</exception>
    public Obmerio.Wpf.Abstractions.ViewModels.SimpleViewModel CreateSimpleViewModel(string viewType)
    {
        // This switch holds the largest set of keys and mixes types brought in by using directives
        // with fully qualified types from other namespaces; both forms resolve the same way.
        // Several keys end in "View" (for example "SmtpEmailSenderView") while others such as
        // "SystemInfo" do not, so a caller must pass the string exactly as written in the arm.
        // Each type must convert to SimpleViewModel from the abstractions namespace, which is a
        // different base from the Obmerio.Wpf.ViewModels classes used by the other methods.
        Obmerio.Wpf.Abstractions.ViewModels.SimpleViewModel simpleViewModel = viewType switch {
            "About" => HostManager.GetRequiredService<AboutViewModel>(),
            "Adjustment" => HostManager.GetRequiredService<AdjustmentViewModel>(),
            "AiChat" => HostManager.GetRequiredService<Obmerio.Generic.Ai.Wpf.ViewModels.AiChatViewModel>(),
            "BulkShortMessageResultReportView" => HostManager.GetRequiredService<BulkShortMessageResultReportViewModel>(),
            "CodeSimpleEditor" => HostManager.GetRequiredService<Obmerio.Wpf.ViewModels.CodeSimpleEditorViewModel>(),
            "CsvImporter" => HostManager.GetRequiredService<Obmerio.Importing.Wpf.ViewModels.CsvImporterViewModel>(),
            "DatabaseCopy" => HostManager.GetRequiredService<DatabaseCopyViewModel>(),
            "DiskInfo" => HostManager.GetRequiredService<DiskInfoViewModel>(),
            "EthernetInfo" => HostManager.GetRequiredService<EthernetInfoViewModel>(),
            "FraudProtectionSettings" => HostManager.GetRequiredService<Obmerio.FraudProtection.Wpf.ViewModels.FraudProtectionSettingsViewModel>(),
            "HtmlHelpClassic" => HostManager.GetRequiredService<Obmerio.HtmlHelp.Wpf.ViewModels.HtmlHelpClassicViewModel>(),
            "HtmlHelpOffice" => HostManager.GetRequiredService<Obmerio.HtmlHelp.Wpf.ViewModels.HtmlHelpOfficeViewModel>(),
            "HtmlViewer" => HostManager.GetRequiredService<Obmerio.Wpf.ViewModels.HtmlViewerViewModel>(),
            "ImageEditor" => HostManager.GetRequiredService<Obmerio.Wpf.ViewModels.ImageEditorViewModel>(),
            "ImportDatabaseFromEvPos" => HostManager.GetRequiredService<ImportDatabaseFromEvPosViewModel>(),
            "License" => HostManager.GetRequiredService<Obmerio.Licensing.Wpf.ViewModels.LicenseViewModel>(),
            "LicenseManagement" => HostManager.GetRequiredService<Obmerio.Licensing.Wpf.ViewModels.LicenseManagementViewModel>(),
            "MarkdownViewer" => HostManager.GetRequiredService<Obmerio.Wpf.ViewModels.MarkdownViewerViewModel>(),
            "NewLicenseRequest" => HostManager.GetRequiredService<Obmerio.Licensing.Wpf.ViewModels.NewLicenseRequestViewModel>(),
            "PcscMonitor" => HostManager.GetRequiredService<PcscMonitorViewModel>(),
            "PdfViewer" => HostManager.GetRequiredService<Obmerio.Wpf.ViewModels.PdfViewerViewModel>(),
            "ReportDesigner" => HostManager.GetRequiredService<Obmerio.Reporting.Wpf.ViewModels.ReportDesignerViewModel>(),
            "ReportPreview" => HostManager.GetRequiredService<Obmerio.Reporting.Wpf.ViewModels.ReportPreviewViewModel>(),
            "RetailSales" => HostManager.GetRequiredService<RetailSalesViewModel>(),
            "RtfEditor" => HostManager.GetRequiredService<Obmerio.Wpf.ViewModels.RtfEditorViewModel>(),
            "RtfSimpleEditor" => HostManager.GetRequiredService<Obmerio.Wpf.ViewModels.RtfSimpleEditorViewModel>(),
            "SmtpEmailSenderView" => HostManager.GetRequiredService<Obmerio.Communication.EMail.Wpf.ViewModels.SmtpEmailSenderViewModel>(),
            "SpreadsheetEditor" => HostManager.GetRequiredService<Obmerio.Wpf.ViewModels.SpreadsheetEditorViewModel>(),
            "SpreadsheetSimpleEditor" => HostManager.GetRequiredService<Obmerio.Wpf.ViewModels.SpreadsheetSimpleEditorViewModel>(),
            "SqlServerBackup" => HostManager.GetRequiredService<Obmerio.EntityFrameworkCore.SqlServer.Wpf.ViewModels.SqlServerBackupViewModel>(),
            "SqlServerConnectionEditor" => HostManager.GetRequiredService<Obmerio.EntityFrameworkCore.SqlServer.Wpf.ViewModels.SqlServerConnectionEditorViewModel>(),
            "SystemInfo" => HostManager.GetRequiredService<SystemInfoViewModel>(),
            "TelegramBotApiSenderView" => HostManager.GetRequiredService<Obmerio.Communication.Telegram.Wpf.ViewModels.TelegramBotApiSenderViewModel>(),
            "TelegramClientApiSenderView" => HostManager.GetRequiredService<Obmerio.Communication.Telegram.Wpf.ViewModels.TelegramClientApiSenderViewModel>(),
            "TextSimpleEditor" => HostManager.GetRequiredService<Obmerio.Wpf.ViewModels.TextSimpleEditorViewModel>(),
            "TopluSmsApiSenderView" => HostManager.GetRequiredService<Obmerio.Communication.TopluSms.Wpf.ViewModels.TopluSmsApiSenderViewModel>(),
            "TranslateView" => HostManager.GetRequiredService<Obmerio.Google.Translate.Wpf.ViewModels.TranslateViewModel>(),
            "TwilioWhatsAppApiSenderView" => HostManager.GetRequiredService<Obmerio.Communication.Twilio.Wpf.ViewModels.TwilioWhatsAppApiSenderViewModel>(),
            "WeightMonitor" => HostManager.GetRequiredService<Obmerio.Devices.Scale.Wpf.ViewModels.WeightMonitorViewModel>(),
            "WhatsAppBusinessApiSenderView" => HostManager.GetRequiredService<Obmerio.Communication.WhatsApp.Wpf.ViewModels.WhatsAppBusinessApiSenderViewModel>(),
            "WifiInfo" => HostManager.GetRequiredService<WifiInfoViewModel>(),
            "ZReports" => HostManager.GetRequiredService<ZReportsViewModel>(),
            _ => throw new ArgumentException("The ViewType does not have a ViewModel.", nameof(viewType))
        };
        // The object is typed only as SimpleViewModel, so a caller that needs members of the
        // concrete view model must cast it to that type.
        return simpleViewModel;
    }

    /// <summary>
    /// Creates an instance of an empty view model based on the specified view type.
    /// </summary>
    /// <param name="viewType">The type of the view model to create.</param>
    /// <returns>An instance of <see cref="Obmerio.Wpf.ViewModels.EmptyViewModel"/> corresponding to the specified view type.</returns>
    /// <exception cref="ArgumentException">Thrown when the specified view type does not have a corresponding ViewModel.</exception>
    public Obmerio.Wpf.ViewModels.EmptyViewModel CreateEmptyViewModel(string viewType)
    {
        // Only three keys map here: "Progress", "FlowDocumentView" and "FixedDocumentView".
        // Matching uses the whole string, so a value such as "Progress " with a trailing space
        // throws ArgumentException like any unknown key.
        Obmerio.Wpf.ViewModels.EmptyViewModel emptyViewModel = viewType switch {
            "Progress" => HostManager.GetRequiredService<Obmerio.Wpf.ViewModels.ProgressViewModel>(),
            "FlowDocumentView" => HostManager.GetRequiredService<Obmerio.Wpf.ViewModels.FlowDocumentViewModel>(),
            "FixedDocumentView" => HostManager.GetRequiredService<Obmerio.Wpf.ViewModels.FixedDocumentViewModel>(),
            _ => throw new ArgumentException("The ViewType does not have a ViewModel.", nameof(viewType))
        };
        // Returns the resolved instance as its group base type, with no further setup in this
        // method.
        return emptyViewModel;
    }
}
