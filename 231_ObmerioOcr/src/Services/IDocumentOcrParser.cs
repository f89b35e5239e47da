using Obmerio.Ocr.Models;

namespace Obmerio.Ocr.Services;

/// <summary>
/// Turns recognized text into one kind of document model.
/// </summary>
public interface IDocumentOcrParser
{
    /// <summary>
    /// Code of the document kind, e.g. "TurkishIdentityCard".
    /// </summary>
    string DocumentType { get; }

    Type DocumentModelType { get; }

    OcrDocument Parse(OcrTextResult textResult);
}
