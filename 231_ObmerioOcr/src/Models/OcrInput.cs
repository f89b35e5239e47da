namespace Obmerio.Ocr.Models;

/// <summary>
/// An image to recognize, given either as a file path or as encoded image bytes.
/// </summary>
public sealed class OcrInput
{
    public string? FilePath { get; init; }

    public byte[]? Content { get; init; }

    /// <summary>
    /// Name used in results and debug file names; the file name for file input.
    /// </summary>
    public string SourceName { get; init; } = string.Empty;

    public static OcrInput FromFile(string filePath)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(filePath);
        return new OcrInput { FilePath = filePath, SourceName = Path.GetFileName(filePath) };
    }

    public static OcrInput FromBytes(byte[] content, string? sourceName = null)
    {
        ArgumentNullException.ThrowIfNull(content);
        return new OcrInput { Content = content, SourceName = sourceName ?? string.Empty };
    }
}
