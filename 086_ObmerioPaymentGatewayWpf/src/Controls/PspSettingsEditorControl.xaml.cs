/*
 * Code-behind for the payment gateway settings view. The add and remove buttons call the view
 * model's AddPaymentGateway and RemoveSelectedPaymentGateway. A click does nothing when the
 * DataContext is not a PspSettingsEditorViewModel.
 */
using System.Windows;
using Obmerio.PaymentGateway.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.PaymentGateway.Wpf.Controls;

public partial class PspSettingsEditorControl : SimpleView
{
    public PspSettingsEditorControl()
    {
        InitializeComponent();
    }

    private void AddPaymentGatewayButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not PspSettingsEditorViewModel viewModel)
        {
            return;
        }

        viewModel.AddPaymentGateway();
    }

    private void RemovePaymentGatewayButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not PspSettingsEditorViewModel viewModel)
        {
            return;
        }

        viewModel.RemoveSelectedPaymentGateway();
    }
}
