/*
 * Code-behind for the customer list screen; it only loads its XAML layout.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class ListOfCustomer : ListOfView
{
    public ListOfCustomer()
    {
        InitializeComponent();
    }
}
