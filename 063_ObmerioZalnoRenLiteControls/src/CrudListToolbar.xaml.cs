using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Obmerio.ZalnoRen.Lite.Controls;

/// <summary>
/// The CRUD toolbar that talks to the client GridControl
/// </summary>
public partial class CrudListToolbar : UserControl
{
    /// <summary>
    /// Gets or sets the optional grid control.
    /// </summary>
    public GridControl? GridControl
    {
        // Returns null when no grid has been linked, since the registered default is null. Callers
        // must allow for null.
        get => (GridControl)GetValue(GridControlProperty);
        // A binding that gives no Mode is two-way, so changes here can write a grid back to the
        // bound source.
        set => SetValue(GridControlProperty, value);
    }

    /// <summary>
    /// Defines the GridControl property, which binds two-way by default.
    /// </summary>
    public static readonly DependencyProperty GridControlProperty = DependencyProperty.Register(
        nameof(GridControl),
        typeof(GridControl),
        typeof(CrudListToolbar),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
    );

    /// <summary>
    /// The CRUD toolbar that talks to the client GridControl
    /// </summary>
    public CrudListToolbar()
    {
        // Loads the XAML and creates the gridToolbar panel.
        InitializeComponent();
    }
}
