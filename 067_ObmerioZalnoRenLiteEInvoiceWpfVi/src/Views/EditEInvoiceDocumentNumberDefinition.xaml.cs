/*
 * Code-behind of the edit dialog; it only loads its XAML into an AddOrEditView.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.EInvoice.Wpf.Views;

public partial class EditEInvoiceDocumentNumberDefinition : AddOrEditView
{
    public EditEInvoiceDocumentNumberDefinition()
    {
        InitializeComponent();
    }
}
