/*
 * Code-behind for the sending view, derived from ListOfView, whose constructor only loads this
 * partial class's markup.
 */
using System.Windows.Controls;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Wpf.Views;

public partial class BulkShortMessageSendingView : ListOfView
{
    public BulkShortMessageSendingView()
    {
        InitializeComponent();
    }
}
