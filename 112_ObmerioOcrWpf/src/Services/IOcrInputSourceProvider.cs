/*
 * Contract that turns an OCR reader model's source location into an OcrInput, tagged by source
 * type.
 */
using Obmerio.Ocr.Models;
using Obmerio.Ocr.Wpf.ViewModels;
using System.Threading;
using System.Threading.Tasks;

namespace Obmerio.Ocr.Wpf.Services;

public interface IOcrInputSourceProvider
{
    string SourceType { get; }

    Task<OcrInput> CreateInputAsync(OcrDocumentReaderModel model, CancellationToken cancellationToken = default);
}
