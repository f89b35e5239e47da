/*
 * Wraps XmlImportRunner with a per-run log file. The header is written before the import. Records
 * and the footer are written only after the inner run returns, so a failing import leaves only the
 * header. The writer is disposed through await using on every path.
 */
using System.Collections.Generic;

using Obmerio.Core.Common;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Mapping;

namespace Obmerio.Importing.Runners;

public sealed class XmlImportRunnerWithLogging
{
    private readonly XmlImportRunner _inner;
    private readonly IAppInfo _appInfo;
    private readonly ITranslationSource _l;

    public XmlImportRunnerWithLogging(XmlImportRunner inner, IAppInfo appInfo, ITranslationSource translationSource)
    {
        _inner = inner ?? throw new ArgumentNullException(nameof(inner));
        _appInfo = appInfo ?? throw new ArgumentNullException(nameof(appInfo));
        _l = translationSource ?? throw new ArgumentNullException(nameof(translationSource));
    }

    /// <summary>
    /// Forwards rowElementName unchanged and adds the log file path to the inner runner's results.
    /// </summary>
    public async Task<(ImportResultSummary Summary, IReadOnlyList<ImportRecordResult> Records, string LogPath)> RunAsync(
        Stream xmlStream,
        EntityMapping mapping,
        ImportOptions options,
        string? rowElementName = null,
        Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>>? preprocessFields = null,
        IProgress<ImportProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // The log is created before the import, so a failure to create it prevents the import from
        // running.
        await using var log = ImportLogWriter.Create(_appInfo.FullName, _appInfo, _l, "XmlImport");
        await log.WriteHeaderAsync(mapping, cancellationToken).ConfigureAwait(false);

        // The records are logged only after the inner import has finished, in the order they were
        // collected.
        var (summary, records) = await _inner.RunAsync(xmlStream, mapping, options, rowElementName, preprocessFields, progress, cancellationToken).ConfigureAwait(false);

        foreach (var r in records)
            await log.WriteRecordAsync(r, cancellationToken).ConfigureAwait(false);
        await log.WriteFooterAsync(summary, cancellationToken).ConfigureAwait(false);

        return (summary, records, log.FilePath);
    }
}
