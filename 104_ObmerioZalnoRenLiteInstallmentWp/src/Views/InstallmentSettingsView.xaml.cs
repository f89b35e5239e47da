/*
 * Refreshes the view model's printer list each time the printer combo's popup opens.
 */
using DevExpress.Xpf.Editors;
using Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.Views;

public partial class InstallmentSettingsView : SimpleView
{
    public InstallmentSettingsView()
    {
        InitializeComponent();
    }

    private async void PrinterCombo_PopupOpening(object sender, OpenPopupEventArgs e)
    {
        if (DataContext is not InstallmentSettingsViewModel viewModel) return;

        // The handler returns at this await, so the popup opens with the current list while the
        // forced refresh runs.
        await viewModel.PrinterService.RefreshAvailablePrintersAsync(force: true);
    }
}
