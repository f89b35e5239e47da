/*
 * Code-behind for the EvPos import view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class ImportDatabaseFromEvPos : Obmerio.Wpf.Abstractions.Controls.SimpleView
{
    public ImportDatabaseFromEvPos()
    {
        InitializeComponent();
    }
}
