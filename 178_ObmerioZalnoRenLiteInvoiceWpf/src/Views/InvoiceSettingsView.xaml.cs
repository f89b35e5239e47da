/*
 * Code-behind for the invoice settings view, which asks the printer service for a fresh list of
 * printers each time the printer combo opens.
 */
using DevExpress.Xpf.Editors;
using Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.Views
{
    public partial class InvoiceSettingsView : SimpleView
    {
        public InvoiceSettingsView()
        {
            InitializeComponent();
        }

        private async void PrinterCombo_PopupOpening(object sender, OpenPopupEventArgs e)
        {
            // No refresh happens unless DataContext is the settings view model.
            if (DataContext is not InvoiceSettingsViewModel viewModel)
            {
                return;
            }

            await viewModel.PrinterService.RefreshAvailablePrintersAsync(force: true);
        }
    }
}
