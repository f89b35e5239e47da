/*
 * Backs a small, fixed-size tools dialog whose MainCommand takes a command name and opens the
 * matching list or simple view through AppCommands. The constructor sets the title resource key
 * and a small 340 by 340 dialog size before it creates the command.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Wpf.Views;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Wpf.ViewModels;

public class ToolsViewModel : SimpleViewModel
{
    public ICurrentUser CurrentUser => HostManager.GetRequiredService<ICurrentUser>();

    public IAsyncCommand MainCommand { get; }

    public ToolsViewModel()
    {
        TitleResourceKey = nameof(UITextKeys.Tools_ListTitle);
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Height = 340,
            Width = 340,
        };

        MainCommand = new AsyncCommand<string>(OnMainCommand);
    }

    #region Commands
    /// <summary>
    /// Matching is exact, so unknown or null names do nothing. Most tools open as simple views with
    /// isDialog false, while Migrations and SystemInfo pass true. SqlServerBackup and DatabaseCopy
    /// pass false here, whereas MainViewModel passes true for both.
    /// </summary>
    private async Task OnMainCommand(string o)
    {
        switch (o)
        {
            case "Layouts":
                // Layouts opens the file list, the same target MainViewModel uses for Layouts.
                await ShowListView(nameof(ListViewName.ListOfFile)); break;

            case "BulkShortMessageSending":
                await ShowListView(nameof(ListViewName.BulkShortMessageSending)); break;

            case "TopluSmsApiSender":
                await ShowSimpleView("TopluSmsApiSender", false); break;

            case "TwilioWhatsAppApiSender":
                await ShowSimpleView("TwilioWhatsAppApiSender", false); break;

            case "WhatsAppBusinessApiSender":
                await ShowSimpleView("WhatsAppBusinessApiSender", false); break;

            case "SmtpEmailSender":
                await ShowSimpleView("SmtpEmailSender", false); break;

            case "TelegramBotApiSender":
                await ShowSimpleView("TelegramBotApiSender", false); break;

            case "TelegramClientApiSender":
                await ShowSimpleView("TelegramClientApiSender", false); break;

            case "SqlServerBackup":
                await ShowSimpleView("SqlServerBackup", false); break;

            case "Migrations":
                await ShowSimpleView("ImportDatabaseFromEvPos", true); break;

            case "DatabaseCopy":
                await ShowSimpleView("DatabaseCopy", false); break;

            case "CsvImporter":
                await ShowSimpleView("CsvImporter", false); break;

            case "SystemInfo":
                await ShowSimpleView("SystemInfo", true); break;

            case "Upgrade":
                Msg.Show(new MessageEventArgs(MessageTypes.Information, "Not implemented", null)); break;
        }
    }

    #endregion

    #region AppCommands

    /// <summary>
    /// Both helpers forward to AppCommands with null for the remaining arguments, in the same way
    /// as the matching helpers in MainViewModel.
    /// </summary>
    private async Task ShowListView(string viewName)
    {
        await AppCommands.ShowListView(viewName, null);
    }

    private async Task ShowSimpleView(string viewName, bool isDialog)
    {
        await AppCommands.ShowSimpleView(viewName, isDialog, null, null);
    }

    #endregion
}
