using System.Windows.Controls;

namespace Obmerio.HtmlHelp.Wpf.Controls;

/// <summary>
/// Classic Windows HTML Help Index panel for <see cref="HtmlHelpClassicNavigationView"/>.
/// </summary>
public partial class HtmlHelpClassicIndex : UserControl
{
    /// <summary>
    /// Initializes a new instance of the <see cref="HtmlHelpClassicIndex"/> class.
    /// </summary>
    public HtmlHelpClassicIndex()
    {
        // All content comes from the XAML; this code-behind adds no logic.
        this.InitializeComponent();
    }
}
