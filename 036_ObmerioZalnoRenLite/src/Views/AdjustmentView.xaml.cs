/*
 * Code-behind for the adjustment hub view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Views;

public partial class AdjustmentView : SimpleView
{
    public AdjustmentView()
    {
        InitializeComponent();
    }
}
