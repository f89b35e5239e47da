using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Ocr.Wpf.Views;

/// <summary>
/// Represents the OcrSettingsView view.
/// </summary>
public partial class OcrSettingsView : SimpleView
{
    /// <summary>
    /// Loads the XAML markup for the settings screen.
    /// </summary>
    public OcrSettingsView()
    {
        InitializeComponent();
    }
}
