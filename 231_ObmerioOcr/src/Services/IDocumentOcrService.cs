using Obmerio.Ocr.Models;

namespace Obmerio.Ocr.Services;

/// <summary>
/// Runs OCR on an input and parses the text with the parser registered for a document type.
/// </summary>
public interface IDocumentOcrService
{
    Task<OcrProcessingResult<OcrDocument>> ProcessAsync(OcrInput input, string documentType, CancellationToken cancellationToken = default);

    Task<OcrProcessingResult<TDocument>> ProcessAsync<TDocument>(OcrInput input, CancellationToken cancellationToken = default)
        where TDocument : OcrDocument;
}
