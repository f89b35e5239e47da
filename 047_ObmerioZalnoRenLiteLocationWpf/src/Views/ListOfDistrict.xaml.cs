/*
 * Code-behind for the district list view, deriving from ListOfView; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf.Views;

public partial class ListOfDistrict : ListOfView
{
    public ListOfDistrict()
    {
        this.InitializeComponent();
    }
}
