using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Controls;

/// <summary>
/// CRUD list date filter panel.
/// </summary>
public partial class DateFilterPanel : UserControl
{
    /// <summary>
    /// Initializes a new instance of the DateFilterPanel class.
    /// </summary>
    public DateFilterPanel()
    {
        // Loads the XAML, which declares no child content for this panel.
        InitializeComponent();
    }
}
