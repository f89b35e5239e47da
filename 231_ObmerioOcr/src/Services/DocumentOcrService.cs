/*
 * Runs the OCR engine on an input, then passes the recognized text to a parser picked by
 * document-type name or by document model type. Both ProcessAsync overloads follow the same order:
 * recognize, look up the parser, parse, and wrap the three results together.
 */
using Obmerio.Ocr.Models;

namespace Obmerio.Ocr.Services;

/// <summary>
/// Runs OCR and converts recognized text into a registered document model.
/// </summary>
internal sealed class DocumentOcrService : IDocumentOcrService
{
    private readonly IOcrEngine _ocrEngine;
    /// <summary>
    /// Built once in the constructor and never changed; lookups by name ignore case.
    /// </summary>
    private readonly IReadOnlyDictionary<string, IDocumentOcrParser> _parsersByDocumentType;
    private readonly IReadOnlyDictionary<Type, IDocumentOcrParser> _parsersByModelType;

    /// <summary>
    /// Initializes document OCR service.
    /// </summary>
    public DocumentOcrService(IOcrEngine ocrEngine, IEnumerable<IDocumentOcrParser> parsers)
    {
        _ocrEngine = ocrEngine;
        // ToDictionary throws ArgumentException on a repeated key, so registered parsers must
        // differ in DocumentType (ignoring case) and in DocumentModelType.
        var parserList = parsers.ToArray();
        _parsersByDocumentType = parserList.ToDictionary(x => x.DocumentType, StringComparer.OrdinalIgnoreCase);
        _parsersByModelType = parserList.ToDictionary(x => x.DocumentModelType);
    }

    /// <summary>
    /// Runs OCR and returns the registered document type plus document model.
    /// </summary>
    public async Task<OcrProcessingResult<OcrDocument>> ProcessAsync(
        OcrInput input,
        string documentType,
        CancellationToken cancellationToken = default)
    {
        // Recognition runs before the parser lookup, so an unregistered type throws only after the
        // engine has finished.
        var textResult = await _ocrEngine.RecognizeAsync(input, cancellationToken).ConfigureAwait(false);
        var parser = GetParser(documentType);
        var document = parser.Parse(textResult);

        // DocumentType comes from the parser, not the argument, so a request for "generic" reports
        // "Generic".
        return new OcrProcessingResult<OcrDocument>
        {
            DocumentType = parser.DocumentType,
            Document = document,
            TextResult = textResult
        };
    }

    /// <summary>
    /// Runs OCR and returns the richly typed document model registered for TDocument.
    /// </summary>
    public async Task<OcrProcessingResult<TDocument>> ProcessAsync<TDocument>(
        OcrInput input,
        CancellationToken cancellationToken = default) where TDocument : OcrDocument
    {
        var textResult = await _ocrEngine.RecognizeAsync(input, cancellationToken).ConfigureAwait(false);
        var parser = GetParser(typeof(TDocument));
        // The cast throws InvalidCastException if the parser registered for TDocument returns a
        // different OcrDocument subtype.
        var document = (TDocument)parser.Parse(textResult);

        return new OcrProcessingResult<TDocument>
        {
            DocumentType = parser.DocumentType,
            Document = document,
            TextResult = textResult
        };
    }

    /// <summary>
    /// A null name makes the dictionary lookup throw ArgumentNullException; an unknown name gives
    /// NotSupportedException.
    /// </summary>
    private IDocumentOcrParser GetParser(string documentType)
    {
        return _parsersByDocumentType.TryGetValue(documentType, out var parser)
            ? parser
            : throw new NotSupportedException($"No OCR parser is registered for document type '{documentType}'.");
    }

    /// <summary>
    /// Matching is by exact Type, so a subclass of a registered model type finds no parser.
    /// </summary>
    private IDocumentOcrParser GetParser(Type documentModelType)
    {
        return _parsersByModelType.TryGetValue(documentModelType, out var parser)
            ? parser
            : throw new NotSupportedException($"No OCR parser is registered for document model '{documentModelType.Name}'.");
    }
}
