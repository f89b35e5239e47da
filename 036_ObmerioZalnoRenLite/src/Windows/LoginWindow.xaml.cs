/*
 * Code-behind for the login window's own chrome. Pressing the left button anywhere drags the
 * window, the minimize button minimizes it, and close shuts down the whole application rather than
 * just this window.
 */
using System.Windows;
using System.Windows.Input;

namespace Obmerio.ZalnoRen.Lite.Windows;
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
        if (e.LeftButton == MouseButtonState.Pressed)
        {
            this.DragMove();
        }
    }

    private void btnMinimize_Click(object sender, RoutedEventArgs e) => WindowState = WindowState.Minimized;
    private void btnClose_Click(object sender, RoutedEventArgs e) => Application.Current.Shutdown();
    private void btnLogin_Click(object sender, RoutedEventArgs e)
    {

    }
}
