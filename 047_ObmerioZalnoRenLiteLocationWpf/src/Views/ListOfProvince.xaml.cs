/*
 * Code-behind for the province list view, deriving from ListOfView; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf.Views;

public partial class ListOfProvince : ListOfView
{
    public ListOfProvince()
    {
        this.InitializeComponent();
    }
}
