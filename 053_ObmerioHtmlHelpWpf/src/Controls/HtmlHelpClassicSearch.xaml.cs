using System.Windows;
using System.Windows.Controls;

namespace Obmerio.HtmlHelp.Wpf.Controls;

/// <summary>
/// Classic Windows HTML Help Search panel for <see cref="HtmlHelpClassicNavigationView"/>.
/// </summary>
public partial class HtmlHelpClassicSearch : UserControl
{
    /// <summary>
    /// Initializes a new instance of the <see cref="HtmlHelpClassicSearch"/> class.
    /// </summary>
    public HtmlHelpClassicSearch()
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
}
