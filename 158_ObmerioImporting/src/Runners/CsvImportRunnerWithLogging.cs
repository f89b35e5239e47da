using Obmerio.Core.Common;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Mapping;

namespace Obmerio.Importing.Runners;

/// <summary>
/// Decorator that runs the CSV import process while persisting a log file via <see cref="ImportLogWriter"/>.
/// </summary>
public sealed class CsvImportRunnerWithLogging
{
    private readonly CsvImportRunner _inner;
    private readonly IAppInfo _appInfo;
    private readonly ITranslationSource _l;

    /// <summary>
    /// Creates a new CSV import runner with logging instance.
    /// </summary>
    /// <param name="inner">Runner that performs the actual CSV import.</param>
    /// <param name="appInfo">Application metadata used to discover log directories.</param>
    /// <param name="translationSource">Translation source used for localized log entries.</param>
    public CsvImportRunnerWithLogging(CsvImportRunner inner, IAppInfo appInfo, ITranslationSource translationSource)
    {
        _inner = inner ?? throw new ArgumentNullException(nameof(inner));
        _appInfo = appInfo ?? throw new ArgumentNullException(nameof(appInfo));
        _l = translationSource ?? throw new ArgumentNullException(nameof(translationSource));
    }

    /// <summary>
    /// Executes the wrapped runner and records log entries through an <see cref="ImportLogWriter"/>.
    /// </summary>
    /// <param name="csvStream">Stream containing CSV input to process.</param>
    /// <param name="mapping">Mapping configuration for CSV to entity conversion.</param>
    /// <param name="options">Runtime import options controlling delimiters, header handling, and uniqueness.</param>
    /// <param name="preprocessFields">Optional hook invoked per row before entity mapping.</param>
    /// <param name="progress">Optional progress reporter that receives import statistics as each row is processed.</param>
    /// <param name="cancellationToken">Token that cancels reading/applying rows when requested.</param>
    /// <returns>Summary of the import along with the path to the generated log file.</returns>
    /// <exception cref="ImportConfigurationException">Thrown when mapping or CSV header validation fails.</exception>
    public async Task<(ImportResultSummary Summary, IReadOnlyList<ImportRecordResult> Records, string LogPath)> RunAsync(
        Stream csvStream,
        EntityMapping mapping,
        ImportOptions options,
        Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>>? preprocessFields = null,
        IProgress<ImportProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // The log file is created before the import runs, so a file exists even when the import
        // fails.
        var log = ImportLogWriter.Create(_appInfo.FullName, _appInfo, _l);
        try
        {
            // The header is flushed before any row is processed, so the mapping is on disk even if
            // the run throws.
            await log.WriteHeaderAsync(mapping, cancellationToken);

            var (summary, records) = await _inner.RunAsync(csvStream, mapping, options, preprocessFields, progress, cancellationToken).ConfigureAwait(false);

            // Records are written only after the whole import returns; if the inner runner throws,
            // the log holds the header alone.
            foreach (var r in records)
                await log.WriteRecordAsync(r, cancellationToken).ConfigureAwait(false);

            await log.WriteFooterAsync(summary, cancellationToken).ConfigureAwait(false);

            return (summary, records, log.FilePath);
        }
        finally
        {
            // The writer is disposed on success and on failure so the file handle is released and
            // buffered text reaches disk.
            if (log != null) await log.DisposeAsync();
        }
    }
}
