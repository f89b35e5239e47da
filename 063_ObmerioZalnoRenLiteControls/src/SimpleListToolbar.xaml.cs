using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Controls;

/// <summary>
/// A simple list toolbar for lists whose toolbar features are implemented manually.
/// </summary>
public partial class SimpleListToolbar : UserControl
{
    /// <summary>
    /// Initializes a new instance of the SimpleListToolbar class.
    /// </summary>
    public SimpleListToolbar()
    {
        // Creates the gridToolbar panel. Unlike CrudListToolbar, this toolbar has no grid property
        // to link to.
        InitializeComponent();
    }
}
