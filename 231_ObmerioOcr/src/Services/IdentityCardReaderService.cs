/*
 * Reads an identity card by sending the input to the OCR engine and passing the recognized text to
 * the parser. The file-path overload wraps the path in an OcrInput and delegates to the input
 * overload.
 */
using Obmerio.Ocr.Models;

namespace Obmerio.Ocr.Services;

public sealed class IdentityCardReaderService(
    IIdentityCardOcrEngine ocrEngine,
    IdentityCardTextParser parser) : IIdentityCardReader
{
    public Task<IdentityCard> ReadAsync(
        string filePath,
        CancellationToken cancellationToken = default)
    {
        return ReadAsync(OcrInput.FromFile(filePath), cancellationToken);
    }

    public async Task<IdentityCard> ReadAsync(
        OcrInput input,
        CancellationToken cancellationToken = default)
    {
        OcrTextResult textResult = await ocrEngine
            .RecognizeAsync(input, cancellationToken)
            .ConfigureAwait(false);

        return parser.Parse(textResult);
    }
}
