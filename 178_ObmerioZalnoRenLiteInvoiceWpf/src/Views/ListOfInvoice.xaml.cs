using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.Views
{
    /// <summary>
    /// Interaction logic for ListOfInvoice.xaml
    /// </summary>
    public partial class ListOfInvoice : ListOfView
    {
        /// <summary>
        /// Code-behind for the invoice list view; it only loads its XAML.
        /// </summary>
        public ListOfInvoice()
        {
            InitializeComponent();
        }
    }
}
