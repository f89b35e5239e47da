/*
 * Code-behind for the user settings form. Each time the printer drop-down opens, it asks the bound
 * view model to refresh its printers with force: true.
 */
using DevExpress.Xpf.Editors;
using Obmerio.ZalnoRen.Lite.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class UserSettingsView : AddOrEditView
{
    public UserSettingsView()
    {
        InitializeComponent();
    }

    private async void PrinterCombo_PopupOpening(object sender, OpenPopupEventArgs e)
    {
        if (DataContext is not UserSettingsViewModel vm) return;
        
        await vm.RefreshAvailablePrintersAsync(force: true);
    }
}
