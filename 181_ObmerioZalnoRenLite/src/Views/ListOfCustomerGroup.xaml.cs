/*
 * Code-behind for the customer-group list screen; it only loads its XAML.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class ListOfCustomerGroup : ListOfView
{
    public ListOfCustomerGroup()
    {
        InitializeComponent();
    }
}
