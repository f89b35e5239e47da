/*
 * While loaded, the setup view watches its host window's Closing event. If the view model reports
 * work in progress, closing is cancelled and the view model's OnClose is called instead. The
 * handler is attached on Loaded and detached on Unloaded, so the window never keeps a reference to
 * a removed view.
 */
using Obmerio.ZalnoRen.Lite.Startup.Wpf.ViewModels;
using Obmerio.Wpf.Abstractions.Controls;
using System.ComponentModel;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite.Startup.Wpf.Views;

/// <summary>
/// StartupSetupView.xaml etkileşim mantığı
/// </summary>
public partial class StartupSetupView : SimpleView
{
    private Window? setupWindow;

    public StartupSetupView()
    {
        InitializeComponent();
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // GetWindow can return null when the view is not hosted in a window, and then nothing is
        // hooked.
        setupWindow = Window.GetWindow(this);
        if (setupWindow is not null)
        {
            setupWindow.Closing += OnWindowClosing;
        }
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (setupWindow is not null)
        {
            setupWindow.Closing -= OnWindowClosing;
        }

        // Cleared so a later Loaded looks up whichever window hosts the view at that point.
        setupWindow = null;
    }

    private void OnWindowClosing(object? sender, CancelEventArgs e)
    {
        // When no work is running, or the DataContext is another type, the window closes normally.
        if (DataContext is StartupSetupViewModel viewModel && viewModel.IsWorking)
        {
            e.Cancel = true;
            viewModel.OnClose();
        }
    }
}
