/*
 * Checks that the model's source location names an existing local file and wraps it as OCR input,
 * returning an already completed task. Error text comes from the translation source, with English
 * fallbacks.
 */
using Obmerio.Core.Common;
using Obmerio.Ocr.Models;
using Obmerio.Ocr.Wpf.ViewModels;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Obmerio.Ocr.Wpf.Services;

internal sealed class LocalFileOcrInputSourceProvider : IOcrInputSourceProvider
{
    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

    public string SourceType => OcrDocumentSourceTypes.LocalFile;

    public Task<OcrInput> CreateInputAsync(OcrDocumentReaderModel model, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(model);

        // Cancellation is checked only once, before validation, because no later step awaits.
        cancellationToken.ThrowIfCancellationRequested();

        if (string.IsNullOrWhiteSpace(model.SourceLocation))
        {
            throw new InvalidOperationException(T(
                "OcrDocumentReader_LocalFileRequired",
                "A local image file must be selected for OCR."));
        }

        // A blank location is rejected first, so this check only ever sees a non-empty path.
        if (!File.Exists(model.SourceLocation))
        {
            throw new FileNotFoundException(
                T("OcrDocumentReader_FileNotFound", "OCR image file was not found."),
                model.SourceLocation);
        }

        return Task.FromResult(OcrInput.FromFile(model.SourceLocation));
    }

    private string T(string key, string fallback)
    {
        string value = L[key];

        return string.IsNullOrWhiteSpace(value) || value == key
            ? fallback
            : value;
    }
}
