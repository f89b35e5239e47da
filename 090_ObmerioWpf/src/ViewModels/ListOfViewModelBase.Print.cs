using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Obmerio.Wpf.Abstractions.Helpers;

namespace Obmerio.Wpf.ViewModels;

public abstract partial class ListOfViewModelBase
{
    /// <summary>
    /// Like the export commands: the parameter is the StackPanel inside the Grid that holds the list's GridControl; the
    /// first grid found is shown in a print preview owned by the list's window.
    /// </summary>
    protected virtual Task OnPrintPreview(object param)
    {
        var wp = param as StackPanel;
        var grid = wp.TryFindParent<Grid>().FindChildren<GridControl>().FirstOrDefault();
        grid.View.ShowPrintPreview(Window.GetWindow(wp));
        return Task.CompletedTask;
    }
}
