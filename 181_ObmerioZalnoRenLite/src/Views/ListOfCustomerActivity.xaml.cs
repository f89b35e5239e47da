/*
 * Code-behind for the customer-activity list screen; it only loads its XAML.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class ListOfCustomerActivity : ListOfView
{
    public ListOfCustomerActivity()
    {
        InitializeComponent();
    }
}
