/*
 * Code-behind for the direct send view; it only loads its XAML.
 */
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.Views;

public partial class BulkShortMessageDirectSend : SimpleView
{
    public BulkShortMessageDirectSend()
    {
        InitializeComponent();
    }
}
