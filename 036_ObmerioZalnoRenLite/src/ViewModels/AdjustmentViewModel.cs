/*
 * Backs a dialog that opens other screens by key. MainCommand passes its string parameter to
 * OnMainCommand, which maps each key to a view name and one of three AppCommands routes: a list
 * view, an edit view for a record id, or a simple view shown as a dialog or not. Keys that are not
 * in the switch do nothing. The cache, current user and settings properties resolve on every read
 * from the shared DynamicCache and the service host, so nothing is held between calls.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;

namespace Obmerio.ZalnoRen.Lite.ViewModels;
public class AdjustmentViewModel : SimpleViewModel
{
    public DynamicCache DataCache => DynamicCache.Instance;
    /// <summary>
    /// Looked up from HostManager on each access rather than stored, so each read returns whatever
    /// the host resolves at that moment.
    /// </summary>
    public ICurrentUser CurrentUser => HostManager.GetRequiredService<ICurrentUser>();
    public IApplicationSettings ApplicationSettings => HostManager.GetRequiredService<IApplicationSettings>();

    public AdjustmentViewModel()
    {
        TitleResourceKey = "Adjustment_ListTitle";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Two,
            Height = 520,
            Width = 520,
        };
        MainCommand = new AsyncCommand<string>(OnMainCommand);
    }

    private async Task OnMainCommand(string obj)
    {
        // Keys do not always match view names. For example, InvoiceDetails opens
        // ListOfStockTransactionDetail, Migrations opens ImportDatabaseFromEvPos, and
        // BulkShortMessageSending goes through the list route even though its view name ends in
        // View.
        switch (obj)
        {
            case "InvoiceDetails":
                await ShowListView("ListOfStockTransactionDetail");
                break;
            case "ProductBrands":
                await ShowListView("ListOfProductBrand");
                break;
            case "ProductGroups":
                await ShowListView("ListOfProductGroup");
                break;
            case "CustomerGroups":
                await ShowListView("ListOfCustomerGroup");
                break;
            case "FileGroups":
                await ShowListView("ListOfFileGroup");
                break;
            case "CaseTransactionGroups":
                await ShowListView("ListOfCaseTransactionGroup");
                break;
            case "CaseDefinitions":
                await ShowListView("ListOfCaseDefinition");
                break;
            case "Files":
                await ShowListView("ListOfFile");
                break;
            case "Users":
                await ShowListView("ListOfUser");
                break;
            case "Layouts":
                await ShowListView("ListOfFile");
                break;
            case "Translations":
                await ShowListView("ListOfTranslation");
                break;
            case "EditAdjustment":
                await ShowEditAdjustmentView("AddOrEditAdjustment");
                break;
            case "ReportDesigner":
                // The second argument is isDialog. Only Migrations, SystemInfo and
                // LicenseManagement pass true, and every other simple view passes false.
                await ShowSimpleView("ReportDesigner", false);
                break;
            case "TopluSmsApiSender":
                await ShowSimpleView("TopluSmsApiSenderView", false);
                break;
            case "BulkShortMessageSending":
                await ShowListView("BulkShortMessageSendingView");
                break;
            case "TwilioWhatsAppApiSender":
                await ShowSimpleView("TwilioWhatsAppApiSenderView", false);
                break;
            case "WhatsAppBusinessApiSender":
                await ShowSimpleView("WhatsAppBusinessApiSenderView", false);
                break;
            case "SmtpEmailSender":
                await ShowSimpleView("SmtpEmailSenderView", false);
                break;
            case "TelegramBotApiSender":
                await ShowSimpleView("TelegramBotApiSenderView", false);
                break;
            case "TelegramClientApiSender":
                await ShowSimpleView("TelegramClientApiSenderView", false);
                break;
            case "SqlServerBackup":
                await ShowSimpleView("SqlServerBackup", false);
                break;
            case "Migrations":
                await ShowSimpleView("ImportDatabaseFromEvPos", true);
                break;
            case "DatabaseCopy":
                await ShowSimpleView("DatabaseCopy", false);
                break;
            case "CsvImporter":
                await ShowSimpleView("CsvImporter", false);
                break;
            case "SystemInfo":
                await ShowSimpleView("SystemInfo", true);
                break;
            case "LicenseManagement":
                await ShowSimpleView("LicenseManagement", true);
                break;
            case "Upgrade":
                Msg.Show(new MessageEventArgs(MessageTypes.Warning, "Not implemented", null));
                break;
        }
    }

    public async Task ShowListView(string viewName)
    {
        await AppCommands.ShowListView(viewName);
    }
    /// <summary>
    /// Opens the signed-in user's own record. Id!.Value throws InvalidOperationException when the
    /// current user has no Id.
    /// </summary>
    public async Task ShowEditUserView(string viewName)
    {
        int userId = CurrentUser.Id!.Value;
        await AppCommands.ShowEditView(viewName, userId);
    }

    /// <summary>
    /// Always passes record id 1 to the edit view, whatever view name is given.
    /// </summary>
    public async Task ShowEditAdjustmentView(string viewName)
    {
        await AppCommands.ShowEditView(viewName, 1);
    }

    public async Task ShowSimpleView(string viewName, bool isDialog)
    {
        await AppCommands.ShowSimpleView(viewName, isDialog);
    }

    public IAsyncCommand MainCommand { get; }
}
