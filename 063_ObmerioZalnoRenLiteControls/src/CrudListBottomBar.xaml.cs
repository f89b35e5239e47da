using System.Windows;
using System.Windows.Controls;

namespace Obmerio.ZalnoRen.Lite.Controls;

/// <summary>
/// A footer for the CRUD list components.
/// </summary>
public partial class CrudListBottomBar : UserControl
{
    /// <summary>
    /// Defines the MiddleContent property.
    /// </summary>
    public static readonly DependencyProperty MiddleContentProperty =
        DependencyProperty.Register(
            nameof(MiddleContent),
            typeof(object),
            typeof(CrudListBottomBar)
        );

    /// <summary>
    /// Initializes a new instance of the CrudListBottomBar class.
    /// </summary>
    public CrudListBottomBar()
    {
        // Loads the XAML and creates the named StackPanel. Named elements are not available before
        // this call.
        InitializeComponent();
    }

    /// <summary>
    /// Gets or sets the optional content displayed in the middle of the bottom bar.
    /// </summary>
    public object MiddleContent
    {
        // Returns null until a value is set, because the property is registered with no default
        // value.
        get => GetValue(MiddleContentProperty);
        set => SetValue(MiddleContentProperty, value);
    }
}
