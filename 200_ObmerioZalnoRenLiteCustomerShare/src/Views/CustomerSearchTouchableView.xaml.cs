/*
 * Code-behind for the touch customer search grid: a row double-click passes the focused row, cast
 * to CustomerDto, to the view model's CustomerSelected callback.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Customer.Shared.Wpf.Views;

public partial class CustomerSearchTouchableView : UserControl
{
    public CustomerSearchTouchableView()
    {
        InitializeComponent();
    }

    private void TableView_RowDoubleClick(object sender, RowDoubleClickEventArgs e)
    {
        // Does nothing unless the DataContext is that view model.
        if (DataContext is CustomerSearchTouchableViewModel viewModel)
        {
            viewModel.CustomerSelected?.Invoke(e.Source.FocusedRowData.Row as Application.Contracts.Customers.CustomerDto);
        }
    }
}
