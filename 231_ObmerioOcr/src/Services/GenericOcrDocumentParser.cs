using Obmerio.Ocr.Models;

namespace Obmerio.Ocr.Services;

/// <summary>
/// Parses generic OCR results without assuming a specific structured document type.
/// </summary>
internal sealed class GenericOcrDocumentParser : IDocumentOcrParser
{
    public string DocumentType => "Generic";

    public Type DocumentModelType => typeof(GenericOcrDocument);

    public OcrDocument Parse(OcrTextResult textResult)
    {
        ArgumentNullException.ThrowIfNull(textResult);

        return new GenericOcrDocument
        {
            DocumentType = DocumentType,
            RawText = textResult.Text
        };
    }
}
