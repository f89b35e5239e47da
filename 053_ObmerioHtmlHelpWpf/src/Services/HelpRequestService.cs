using Obmerio.Core.Common;
using Obmerio.HtmlHelp.Wpf.ViewModels;
using Obmerio.Wpf.Helpers;

namespace Obmerio.HtmlHelp.Wpf.Services;

/// <summary>
/// Shows a help file in the embedded help viewer: the Office layout when the request asks for it, the classic one
/// otherwise. The window is not modal, so help stays open beside the screen that asked for it.
/// </summary>
public class HelpRequestService : IHelpRequestService
{
    public void Show(HelpRequestEventArgs args)
    {
        ArgumentNullException.ThrowIfNull(args);

        var viewName = args.DisplayType == HelpDisplayTypes.Office ? "HtmlHelpOffice" : "HtmlHelpClassic";
        _ = AppCommands.ShowSimpleView(viewName, isDialog: false, setOptions: viewModel => viewModel switch
        {
            HtmlHelpOfficeViewModel office => office.OnLoadAsync(args.FileName),
            HtmlHelpClassicViewModel classic => classic.OnLoadAsync(args.FileName),
            _ => Task.CompletedTask
        });
    }
}
