/*
 * Shows a ClippyViewModel as the window's DataContext: a left-button double click raises
 * OnDoubleClick with the view model, any other left press starts a window drag, and closing the
 * window calls NotifyClosed so the view model's Closed event fires.
 */
using System.Windows;
using System.Windows.Input;
using Obmerio.Clippy.Wpf.ViewModels;

namespace Obmerio.Clippy.Wpf.Views;

/// <summary>
/// The borderless, topmost window a character is shown in; it is dragged with the left button.
/// </summary>
public partial class ClippyControl : Window
{
    private readonly ClippyViewModel viewModel;

    public delegate void ClippyControlEventHandler(ClippyControl sender, ClippyViewModel viewModel);

    public event ClippyControlEventHandler? OnDoubleClick;

    public ClippyControl(ClippyViewModel viewModel)
    {
        this.viewModel = viewModel;
        DataContext = viewModel;
        InitializeComponent();
    }

    protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
    {
        base.OnMouseLeftButtonDown(e);
        if (e.ClickCount == 2)
            OnDoubleClick?.Invoke(this, viewModel);
        else
            DragMove();
    }

    protected override void OnClosed(EventArgs e)
    {
        base.OnClosed(e);
        viewModel.NotifyClosed();
    }
}
