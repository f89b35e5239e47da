/*
 * Code-behind for the add-customer-activity form; it only loads its XAML.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class AddCustomerActivity : AddOrEditView
{
    public AddCustomerActivity()
    {
        InitializeComponent();
    }
}
