/*
 * Code-behind for the add-customer-group form; it only loads its XAML.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class AddCustomerGroup : AddOrEditView
{
    public AddCustomerGroup()
    {
        InitializeComponent();
    }
}
