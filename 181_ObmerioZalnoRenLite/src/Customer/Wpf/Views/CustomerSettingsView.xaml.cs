/*
 * Code-behind for the customer settings screen. Besides loading its XAML, it refreshes the printer
 * list through the view model whenever the printer combo's popup opens.
 */
using System.Windows.Controls;
using System.Windows;
using DevExpress.Xpf.Editors;
using Obmerio.Wpf.Abstractions.Controls;
using Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.Views;

/// <summary>
/// Customer Settings View - displays printer settings
/// </summary>
public partial class CustomerSettingsView : SimpleView
{
    public CustomerSettingsView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Does nothing if the DataContext is not a CustomerSettingsViewModel; otherwise it awaits the
    /// printer refresh.
    /// </summary>
    private async void PrinterCombo_PopupOpening(object? sender, OpenPopupEventArgs e)
    {
        if (DataContext is not CustomerSettingsViewModel viewModel)
        {
            return;
        }

        await viewModel.PrinterService.RefreshAvailablePrintersAsync(true);
    }
}
