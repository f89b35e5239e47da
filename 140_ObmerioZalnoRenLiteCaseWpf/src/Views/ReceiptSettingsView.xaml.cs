/*
 * Code-behind for receipt settings that refreshes the printer list whenever the printer combo
 * opens.
 */
using DevExpress.Xpf.Editors;
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.ZalnoRen.Lite.Case.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.Views;

public partial class ReceiptSettingsView : SimpleView
{
    public ReceiptSettingsView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Async void because it is an event handler, so exceptions from the awaited call are not
    /// returned to the caller.
    /// </summary>
    private async void PrinterCombo_PopupOpening(object sender, OpenPopupEventArgs e)
    {
        // Does nothing until a ReceiptSettingsViewModel is the DataContext.
        if (DataContext is not ReceiptSettingsViewModel viewModel)
        {
            return;
        }

        // Runs each time the popup opens.
        await viewModel.PrinterService.RefreshAvailablePrintersAsync(force: true);
    }
}
