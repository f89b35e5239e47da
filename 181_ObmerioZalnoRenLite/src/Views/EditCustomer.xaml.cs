/*
 * Code-behind for the edit-customer form; it only loads its XAML layout.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class EditCustomer : AddOrEditView
{
    public EditCustomer()
    {
        InitializeComponent();
    }
}
