/*
 * Code-behind for the settings editor control. Its add and remove button handlers pass the click
 * to the FcrSettingsEditorViewModel in DataContext, so the control itself keeps no state.
 */
using System.Windows;
using System.Windows.Controls;

using Obmerio.Wpf.Abstractions.Controls;

using Obmerio.FiscalCashRegister.Wpf.ViewModels;

namespace Obmerio.FiscalCashRegister.Wpf.Controls;

public partial class FcrSettingsEditorControl : SimpleView
{
    public FcrSettingsEditorControl()
    {
        InitializeComponent();
    }

    private void AddFiscalCashRegisterButton_Click(object sender, RoutedEventArgs e)
    {
        // Clicks are ignored when the DataContext is null or another type, such as before binding.
        if (DataContext is not FcrSettingsEditorViewModel viewModel)
        {
            return;
        }

        viewModel.AddFiscalCashRegister();
    }

    private void RemoveFiscalCashRegisterButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not FcrSettingsEditorViewModel viewModel)
        {
            return;
        }

        viewModel.RemoveSelectedFiscalCashRegister();
    }
}
