/*
 * Main themed window. It implements IMainWindow through explicit IWindow members, each of which
 * forwards to the matching inherited Window member. This lets services move, size, show and bind
 * the window through the interface alone.
 */
using DevExpress.Xpf.Core;
using Obmerio.Core.Common;
using Obmerio.Wpf.Abstractions.Services;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Wpf.Windows;

public partial class MainWindow : ThemedWindow, IMainWindow
{
    public MainWindow()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Explicit implementations can be reached only through an IWindow reference, and each reads or
    /// writes the window's own property.
    /// </summary>
    string IWindow.Title
    {
        get => Title;
        set => Title = value;
    }

    object IWindow.DataContext
    {
        get => DataContext;
        set => DataContext = value;
    }

    /// <summary>
    /// Adding and removing handlers are forwarded to the window's Loaded routed event, so interface
    /// subscribers receive the real event.
    /// </summary>
    event RoutedEventHandler IWindow.Loaded
    {
        add => Loaded += value;
        remove => Loaded -= value;
    }

    void IWindow.Show() => Show();
    void IWindow.Hide() => Hide();
    void IWindow.Close() => Close();

    double IWindow.Left
    {
        get => Left;
        set => Left = value;
    }

    double IWindow.Top
    {
        get => Top;
        set => Top = value;
    }

    double IWindow.Width
    {
        get => Width;
        set => Width = value;
    }

    double IWindow.Height
    {
        get => Height;
        set => Height = value;
    }

    void IWindow.BringIntoView() => BringIntoView();
}
