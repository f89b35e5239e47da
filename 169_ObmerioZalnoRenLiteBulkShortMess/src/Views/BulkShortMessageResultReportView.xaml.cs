/*
 * Code-behind for the result report view, whose constructor only loads the markup half of this
 * partial class.
 */
using System.Windows.Controls;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.Views;

public partial class BulkShortMessageResultReportView : SimpleView
{
    public BulkShortMessageResultReportView()
    {
        InitializeComponent();
    }
}
