/*
 * Code-behind for the add-customer-transaction form; it only loads its XAML layout.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class AddCustomerTransaction : AddOrEditView
{
    public AddCustomerTransaction()
    {
        InitializeComponent();
    }
}
