/*
 * Code-behind for the customer-transaction list screen; it only loads its XAML layout.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class ListOfCustomerTransaction : ListOfView
{
    public ListOfCustomerTransaction()
    {
        InitializeComponent();
    }
}
