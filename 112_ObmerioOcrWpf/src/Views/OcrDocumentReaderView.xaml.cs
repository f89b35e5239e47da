using Obmerio.Wpf.Abstractions.Controls;

namespace Obmerio.Ocr.Wpf.Views;

/// <summary>
/// Represents the OcrDocumentReaderView view.
/// </summary>
public partial class OcrDocumentReaderView : SimpleView
{
    /// <summary>
    /// Loads the XAML markup for the reader screen.
    /// </summary>
    public OcrDocumentReaderView()
    {
        InitializeComponent();
    }
}
