/*
 * Blank themed window shell with culture-aware formatting.
 */
using System.Globalization;
using System.Windows.Markup;
using DevExpress.Xpf.Core;

namespace Obmerio.Wpf.Windows;

/// <summary>
/// Interaction logic for EmptyWindow.xaml
/// </summary>
public partial class EmptyWindow : ThemedWindow
{
    public EmptyWindow()
    {
        InitializeComponent();
        // Sets the current culture so bindings format values for the user rather than en-US.
        Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag);
    }
}
