using Obmerio.Ocr.Models;

namespace Obmerio.Ocr.Services;

/// <summary>
/// Recognizes the text of an image.
/// </summary>
public interface IOcrEngine
{
    Task<OcrTextResult> RecognizeAsync(OcrInput input, CancellationToken cancellationToken = default);
}

/// <summary>
/// An OCR engine tuned for identity cards.
/// </summary>
public interface IIdentityCardOcrEngine : IOcrEngine
{
}
