/*
 * Code-behind for the invoice options view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.Views
{
    public partial class InvoiceOptionsView : SimpleView
    {
        public InvoiceOptionsView()
        {
            InitializeComponent();
        }
    }
}
