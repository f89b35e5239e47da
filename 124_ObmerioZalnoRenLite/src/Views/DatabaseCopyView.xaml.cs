/*
 * Code-behind for the database copy view; it only loads its XAML.
 */
using System.Windows.Controls;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class DatabaseCopyView : SimpleView
{
    public DatabaseCopyView()
    {
        InitializeComponent();
    }
}
