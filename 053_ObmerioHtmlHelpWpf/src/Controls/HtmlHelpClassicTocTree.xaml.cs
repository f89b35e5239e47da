using System.Windows.Controls;

namespace Obmerio.HtmlHelp.Wpf.Controls;

/// <summary>
/// Classic Windows HTML Help TOC tree pane for <see cref="HtmlHelpClassicNavigationView"/>.
/// </summary>
public partial class HtmlHelpClassicTocTree : UserControl
{
    /// <summary>
    /// Initializes a new instance of the <see cref="HtmlHelpClassicTocTree"/> class.
    /// </summary>
    public HtmlHelpClassicTocTree()
    {
        // All content comes from the XAML; this code-behind adds no logic.
        this.InitializeComponent();
    }
}
