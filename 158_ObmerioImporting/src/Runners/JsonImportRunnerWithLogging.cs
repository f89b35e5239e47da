/*
 * Wraps JsonImportRunner and writes a log file for each run. The log is opened and its header
 * written before the import starts. Per-record lines and the footer are written only after the
 * inner run has returned all records. If the import throws, only the header is logged, and await
 * using still disposes the writer.
 */
using System.Collections.Generic;

using Obmerio.Core.Common;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Mapping;

namespace Obmerio.Importing.Runners;

public sealed class JsonImportRunnerWithLogging
{
    private readonly JsonImportRunner _inner;
    private readonly IAppInfo _appInfo;
    private readonly ITranslationSource _l;

    public JsonImportRunnerWithLogging(JsonImportRunner inner, IAppInfo appInfo, ITranslationSource translationSource)
    {
        _inner = inner ?? throw new ArgumentNullException(nameof(inner));
        _appInfo = appInfo ?? throw new ArgumentNullException(nameof(appInfo));
        _l = translationSource ?? throw new ArgumentNullException(nameof(translationSource));
    }

    /// <summary>
    /// JSON import çalıştırır; import bittikten sonra her kayıt ve özet log dosyasına yazılır.
    /// </summary>
    public async Task<(ImportResultSummary Summary, IReadOnlyList<ImportRecordResult> Records, string LogPath)> RunAsync(
        Stream jsonStream,
        EntityMapping mapping,
        ImportOptions options,
        Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>>? preprocessFields = null,
        IProgress<ImportProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // The log is created before the import, so a failure to create it prevents the import from
        // running.
        await using var log = ImportLogWriter.Create(_appInfo.FullName, _appInfo, _l, "JsonImport");
        await log.WriteHeaderAsync(mapping, cancellationToken).ConfigureAwait(false);

        // The inner runner completes fully before anything else is logged, so the log is not
        // written incrementally during the import.
        var (summary, records) = await _inner.RunAsync(jsonStream, mapping, options, preprocessFields, progress, cancellationToken).ConfigureAwait(false);

        foreach (var r in records)
            await log.WriteRecordAsync(r, cancellationToken).ConfigureAwait(false);
        await log.WriteFooterAsync(summary, cancellationToken).ConfigureAwait(false);

        // FilePath is read before the writer is disposed when the method exits.
        return (summary, records, log.FilePath);
    }
}
