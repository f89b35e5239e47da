/*
 * Code-behind for the history view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.Views;

public partial class BulkShortMessageHistory : SimpleView
{
    public BulkShortMessageHistory()
    {
        InitializeComponent();
    }
}
