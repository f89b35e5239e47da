using System;
using System.Windows;
using System.Windows.Controls;

namespace Obmerio.HtmlHelp.Wpf.Controls;

/// <summary>
/// Interaction logic for HtmlHelpOfficeSearch.xaml.
/// </summary>
public partial class HtmlHelpOfficeSearch
{
    /// <summary>
    /// Initializes a new instance of the <see cref="HtmlHelpOfficeSearch"/> class.
    /// </summary>
    public HtmlHelpOfficeSearch()
    {
        this.InitializeComponent();
    }



    /// <summary>
    /// Opens the context menu on a left click. PlacementTarget is set first so the menu is
    /// positioned at the method button.
    /// </summary>
    private void MethodButton_Click(object sender, RoutedEventArgs e)
    {
        this.MethodContextMenu.PlacementTarget = this.MethodButton;
        this.MethodContextMenu.IsOpen = true;
    }


    /// <summary>
    /// The control does not navigate itself. It raises GoBack with itself as sender and passes on
    /// the click's event args. Nothing happens when no handler is attached.
    /// </summary>
    private void BackButton_Click(object sender, RoutedEventArgs e)
        => this.GoBack?.Invoke(this, e);


    /// <summary>
    /// Same as Back: the host handles GoForward.
    /// </summary>
    private void ForwardButton_Click(object sender, RoutedEventArgs e)
        => this.GoForward?.Invoke(this, e);

    /// <summary>
    /// Occurs when the user requests navigation to the previous shell page.
    /// </summary>
    public event EventHandler<RoutedEventArgs>? GoBack;

    /// <summary>
    /// Occurs when the user requests navigation to the next shell page.
    /// </summary>
    public event EventHandler<RoutedEventArgs>? GoForward;
}
