/*
 * Code-behind of the definition list; it only loads its XAML into a ListOfView.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Wpf.Views;

public partial class ListOfEInvoiceDocumentNumberDefinition : ListOfView
{
    public ListOfEInvoiceDocumentNumberDefinition()
    {
        InitializeComponent();
    }
}
