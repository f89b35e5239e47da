/*
 * Code-behind for the add-customer form; it only loads its XAML layout.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class AddCustomer : AddOrEditView
{
    public AddCustomer()
    {
        InitializeComponent();
    }
}
