using Obmerio.Core.Common;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Mapping;

namespace Obmerio.Importing.Runners;

/// <summary>
/// Decorator that runs the Excel import process while persisting a log file via <see cref="ImportLogWriter"/>.
/// </summary>
public sealed class ExcelImportRunnerWithLogging
{
    private readonly ExcelImportRunner _inner;
    private readonly IAppInfo _appInfo;
    private readonly ITranslationSource _l;

    /// <summary>
    /// Creates a new Excel import runner with logging instance.
    /// </summary>
    /// <param name="inner">Runner that performs the actual Excel import.</param>
    /// <param name="appInfo">Application metadata used to discover log directories.</param>
    /// <param name="translationSource">Translation source used for localized log entries.</param>
    public ExcelImportRunnerWithLogging(ExcelImportRunner inner, IAppInfo appInfo, ITranslationSource translationSource)
    {
        _inner = inner ?? throw new ArgumentNullException(nameof(inner));
        _appInfo = appInfo ?? throw new ArgumentNullException(nameof(appInfo));
        _l = translationSource ?? throw new ArgumentNullException(nameof(translationSource));
    }

    /// <summary>
    /// Executes the wrapped runner and records log entries through an <see cref="ImportLogWriter"/>.
    /// </summary>
    /// <param name="xlsxStream">Stream containing XLSX input to process.</param>
    /// <param name="mapping">Mapping configuration for column to entity conversion.</param>
    /// <param name="options">Runtime import options controlling delimiters, header handling, and uniqueness.</param>
    /// <param name="sheetName">Optional sheet name; defaults to the first worksheet.</param>
    /// <param name="preprocessFields">Optional hook invoked per row before entity mapping.</param>
    /// <param name="progress">Optional progress reporter that receives import statistics as each row is processed.</param>
    /// <param name="cancellationToken">Token that cancels reading/applying rows when requested.</param>
    /// <returns>Summary of the import along with the path to the generated log file.</returns>
    /// <exception cref="ImportConfigurationException">Thrown when mapping or Excel header validation fails.</exception>
    public async Task<(ImportResultSummary Summary, IReadOnlyList<ImportRecordResult> Records, string LogPath)> RunAsync(
        Stream xlsxStream,
        EntityMapping mapping,
        ImportOptions options,
        string? sheetName = null,
        Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>>? preprocessFields = null,
        IProgress<ImportProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // The log file is created and its header flushed before the workbook is loaded, so a
        // failed load still leaves a header-only log.
        var log = ImportLogWriter.Create(_appInfo.FullName, _appInfo, _l);

        try
        {
            await log.WriteHeaderAsync(mapping, cancellationToken).ConfigureAwait(false);

            var (summary, records) = await _inner.RunAsync(
                xlsxStream,
                mapping,
                options,
                sheetName,
                preprocessFields,
                progress,
                cancellationToken).ConfigureAwait(false);

            // Rows are logged only after the full import returns; per-row failures are already
            // captured in the records.
            foreach (var r in records)
                await log.WriteRecordAsync(r, cancellationToken).ConfigureAwait(false);

            await log.WriteFooterAsync(summary, cancellationToken).ConfigureAwait(false);

            return (summary, records, log.FilePath);
        }
        finally
        {
            // Disposal runs on every path so the file handle is released and buffered lines are
            // written.
            if (log != null) await log.DisposeAsync();
        }
    }
}
