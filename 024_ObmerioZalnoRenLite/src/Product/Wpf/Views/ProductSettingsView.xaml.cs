/*
 * Product settings view whose printer drop-down reloads the printer list through the view model's
 * printer service each time its popup opens.
 */
using DevExpress.Xpf.Editors;
using Obmerio.ZalnoRen.Lite.Product.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.Views;

public partial class ProductSettingsView : SimpleView
{
    #region Constructors

    public ProductSettingsView()
    {
        InitializeComponent();
    }

    #endregion

    private async void PrinterCombo_PopupOpening(object? sender, OpenPopupEventArgs e)
    {
        // Nothing is refreshed while the DataContext is not a ProductSettingsViewModel.
        if (DataContext is not ProductSettingsViewModel vm)
            return;

        await vm.PrinterService.RefreshAvailablePrintersAsync(true);
    }
}
