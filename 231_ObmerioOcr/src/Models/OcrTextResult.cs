namespace Obmerio.Ocr.Models;

/// <summary>
/// Text recognized by an OCR engine.
/// </summary>
public sealed class OcrTextResult
{
    public string Text { get; init; } = string.Empty;

    /// <summary>
    /// From 0 to 1, as the engine reports it.
    /// </summary>
    public float Confidence { get; init; }

    public string? Language { get; init; }

    public string? SourceName { get; init; }
}
