/*
 * Downloads an absolute http or https address from the model into memory and wraps the bytes as
 * OCR input named after the last path segment. Error text comes from the translation source, with
 * English fallbacks.
 */
using Obmerio.Core.Common;
using Obmerio.Ocr.Models;
using Obmerio.Ocr.Wpf.ViewModels;
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Obmerio.Ocr.Wpf.Services;

internal sealed class InternetAddressOcrInputSourceProvider : IOcrInputSourceProvider
{
    private static readonly HttpClient HttpClient = new();

    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

    public string SourceType => OcrDocumentSourceTypes.InternetAddress;

    public async Task<OcrInput> CreateInputAsync(OcrDocumentReaderModel model, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(model);

        // Relative addresses, other schemes and unparsable text all fail here, before any network
        // call.
        if (!Uri.TryCreate(model.SourceLocation, UriKind.Absolute, out Uri? uri) ||
            uri.Scheme is not ("http" or "https"))
        {
            throw new InvalidOperationException(T(
                "OcrDocumentReader_InvalidInternetAddress",
                "A valid internet address must be entered for OCR."));
        }

        byte[] content = await HttpClient.GetByteArrayAsync(uri, cancellationToken).ConfigureAwait(false);

        // A path ending in /scans/page.png gives page.png, a root path gives an empty name, and
        // the query string is ignored.
        return OcrInput.FromBytes(content, Path.GetFileName(uri.LocalPath));
    }

    /// <summary>
    /// Uses the built-in English text when the lookup returns blank or echoes the key back.
    /// </summary>
    private string T(string key, string fallback)
    {
        string value = L[key];

        return string.IsNullOrWhiteSpace(value) || value == key
            ? fallback
            : value;
    }
}
