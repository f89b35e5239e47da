using Obmerio.Ocr.Models;

namespace Obmerio.Ocr.Services;

/// <summary>
/// Reads an identity card image into its fields.
/// </summary>
public interface IIdentityCardReader
{
    Task<IdentityCard> ReadAsync(string filePath, CancellationToken cancellationToken = default);

    Task<IdentityCard> ReadAsync(OcrInput input, CancellationToken cancellationToken = default);
}
