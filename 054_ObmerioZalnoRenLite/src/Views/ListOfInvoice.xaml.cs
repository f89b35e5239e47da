namespace Obmerio.ZalnoRen.Lite.Views
{
    /// <summary>
    /// Interaction logic for ListOfInvoice.xaml
    /// </summary>
    public partial class ListOfInvoice : Obmerio.Wpf.Abstractions.Controls.ListOfView
    {
        /// <summary>
        /// The list screen for invoices; its layout comes from the XAML.
        /// </summary>
        public ListOfInvoice()
        {
            InitializeComponent();
        }
    }
}
