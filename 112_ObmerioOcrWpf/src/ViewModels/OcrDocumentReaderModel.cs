/*
 * Holds the bindable state of the OCR reader screen: source and document type, image location and
 * preview, the result as text, JSON and a dynamic object, status, a busy flag and OCR settings.
 * Each setter goes through SetProperty, so bindings and the view model's PropertyChanged handler
 * see every change.
 */
using System.Windows.Media;

using Obmerio.Core.ViewModels;

namespace Obmerio.Ocr.Wpf.ViewModels;

/// <summary>
/// OCR document reader model.
/// </summary>
public sealed class OcrDocumentReaderModel : BindableBase
{
    /// <summary>
    /// The default matches the LocalFile key that the browse command tests, so browsing is enabled
    /// from the start.
    /// </summary>
    private string sourceType = "LocalFile";
    private string documentType = "Generic";
    /// <summary>
    /// Starts null; File.Exists and Uri.TryCreate both return false for null, so no preview loads
    /// until a location is set.
    /// </summary>
    private string sourceLocation;
    private ImageSource previewSource;
    private string recognizedText = string.Empty;
    private string resultJson = string.Empty;
    private string statusText = string.Empty;
    private bool isBusy;
    private object resultObject;
    private OcrSettingsModel ocrSettings = new();

    public string SourceType { get => sourceType; set => SetProperty(ref sourceType, value); }
    public string DocumentType { get => documentType; set => SetProperty(ref documentType, value); }
    public string SourceLocation { get => sourceLocation; set => SetProperty(ref sourceLocation, value); }
    public ImageSource PreviewSource { get => previewSource; set => SetProperty(ref previewSource, value); }
    public string RecognizedText { get => recognizedText; set => SetProperty(ref recognizedText, value); }
    public string ResultJson { get => resultJson; set => SetProperty(ref resultJson, value); }
    public string StatusText { get => statusText; set => SetProperty(ref statusText, value); }
    public bool IsBusy { get => isBusy; set => SetProperty(ref isBusy, value); }
    public dynamic ResultObject { get => resultObject; set => SetProperty(ref resultObject, value); }
    public OcrSettingsModel OcrSettings { get => ocrSettings; set => SetProperty(ref ocrSettings, value); }

    /// <summary>
    /// Writes the failure to the debug output.
    /// </summary>
    public void Debug_WriteException(Exception exception) => System.Diagnostics.Debug.WriteLine(exception);
}
