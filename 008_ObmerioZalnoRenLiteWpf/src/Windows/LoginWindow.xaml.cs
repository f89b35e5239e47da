/*
 * Code-behind for the login window, which has its own title-bar behavior: dragging with the left
 * mouse button moves it, the minimize button minimizes it, and the close button ends the whole
 * application.
 */
using System.Windows;
using System.Windows.Input;

namespace Obmerio.ZalnoRen.Lite.Wpf.Windows;

/// <summary>
/// Interaction logic for LoginWindow.xaml
/// </summary>
public partial class LoginWindow : Window
{
    public LoginWindow()
    {
        InitializeComponent();
    }

    private void Window_MouseDown(object sender, MouseButtonEventArgs e)
    {
        // DragMove works only while the left button is down, so other buttons are ignored here.
        if (e.LeftButton == MouseButtonState.Pressed)
        {
            DragMove();
        }
    }

    private void btnMinimize_Click(object sender, RoutedEventArgs e)
    {
        WindowState = WindowState.Minimized;
    }

    private void btnClose_Click(object sender, RoutedEventArgs e)
    {
        // This shuts down the whole application rather than closing only this window.
        Application.Current.Shutdown();
    }
}
