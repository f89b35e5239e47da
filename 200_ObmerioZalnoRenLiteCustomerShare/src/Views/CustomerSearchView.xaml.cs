/*
 * Code-behind for a customer grid hosted inside a popup editor: double-clicking a row closes the
 * popup that owns the grid.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.Views;

public partial class CustomerSearchView : UserControl
{
    public CustomerSearchView()
    {
        InitializeComponent();
    }

    private void TableView_RowDoubleClick(object sender, RowDoubleClickEventArgs e)
    {
        var popupEdit = BaseEdit.GetOwnerEdit(sender as System.Windows.DependencyObject) as PopupBaseEdit;
        popupEdit?.ClosePopup();
    }
}
