using Obmerio.Core.Common;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Mapping;

using System.Globalization;
using System.Text;

namespace Obmerio.Importing.Runners;

/// <summary>
/// Provides a minimal, allocation-conscious log writer for import runs.
/// The writer writes plain text into a UTF-8 file under the application's local logs directory.
/// File name format: {prefix}-yyyyMMdd-HHmmss.log (default prefix "CsvImport").
/// </summary>
public sealed class ImportLogWriter : IAsyncDisposable
{
    private readonly StreamWriter _writer;

    /// <summary>
    /// Full path to the underlying log file.
    /// </summary>
    public string FilePath { get; }

    private ImportLogWriter(string filePath, StreamWriter writer)
    {
        FilePath = filePath;
        _writer = writer ?? throw new ArgumentNullException(nameof(writer));
    }

    /// <summary>
    /// Creates a new log writer instance.
    /// The log directory is taken from <see cref="IAppInfo.LocalLogsPath"/> and created if missing.
    /// </summary>
    /// <param name="appName">Application display name; not used to resolve the log directory.</param>
    /// <param name="appInfo">Application metadata used to resolve the log directory.</param>
    /// <param name="translationSource">Translation source for error messages.</param>
    /// <param name="filePrefix">Optional prefix that is inserted before the timestamp to identify concurrent logs.</param>
    /// <returns>A <see cref="ImportLogWriter"/> initialized for a new log file.</returns>
    public static ImportLogWriter Create(string appName, IAppInfo appInfo, ITranslationSource translationSource, string? filePrefix = null)
    {
        ArgumentNullException.ThrowIfNull(appInfo);
        ArgumentNullException.ThrowIfNull(translationSource);

        var folder = appInfo.LocalLogsPath;
        // CreateDirectory does nothing when the folder exists, so calling it every time is
        // harmless.
        Directory.CreateDirectory(folder);

        // A null, empty or blank prefix falls back to "CsvImport", even for non-CSV runners.
        var prefix = string.IsNullOrWhiteSpace(filePrefix) ? "CsvImport" : filePrefix;
        // The timestamp has one-second resolution, e.g. CsvImport-20240101-093000.log; two runs in
        // the same second clash.
        var fileName = $"{prefix}-{DateTime.Now:yyyyMMdd-HHmmss}.log";
        var filePath = Path.Combine(folder, fileName);

        // CreateNew throws if the file already exists, so a same-second clash fails instead of
        // overwriting an earlier log. FileShare.Read lets others read the log while it is written.
        var fs = new FileStream(filePath, FileMode.CreateNew, FileAccess.Write, FileShare.Read, bufferSize: 4096, useAsync: true);
        // Use UTF-8 without BOM to avoid interfering with plain-text readers.
        var sw = new StreamWriter(fs, new UTF8Encoding(encoderShouldEmitUTF8Identifier: false));

        return new ImportLogWriter(filePath, sw);
    }

    /// <summary>
    /// Writes the header section that describes the target mapping.
    /// </summary>
    /// <param name="mapping">Mapping that captures the configured columns.</param>
    /// <param name="cancellationToken">Token used to cancel the asynchronous write when requested.</param>
    public async ValueTask WriteHeaderAsync(EntityMapping mapping, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(mapping);

        // Keep headers minimal.
        await _writer.WriteLineAsync("EntityType: " + mapping.EntityType.FullName).ConfigureAwait(false);
        await _writer.WriteLineAsync("KeyProperty: " + mapping.KeyProperty).ConfigureAwait(false);
        await _writer.WriteLineAsync($"Started: {DateTimeOffset.Now:O}").ConfigureAwait(false);
        await _writer.WriteLineAsync("Columns:").ConfigureAwait(false);
        foreach (var c in mapping.Columns)
            await _writer.WriteLineAsync("  " + c.SourceColumn + " => " + c.TargetProperty).ConfigureAwait(false);

        await _writer.WriteLineAsync().ConfigureAwait(false);
        // Tab-separated columns; WriteRecordAsync replaces tabs in messages so each record keeps
        // four columns.
        await _writer.WriteLineAsync("Row\tOp\tKey\tMessage").ConfigureAwait(false);
        await _writer.FlushAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Writes a single processed import record into the log file.
    /// </summary>
    /// <param name="record">Import record describing the outcome for a row.</param>
    /// <param name="cancellationToken">Token used to cancel the asynchronous write when requested.</param>
    public async ValueTask WriteRecordAsync(ImportRecordResult record, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(record);

        // Tabs in the message become spaces so they do not add columns; a null message leaves the
        // last column empty.
        var msg = record.Message?.Replace('\t', ' ');
        await _writer.WriteLineAsync(string.Create(CultureInfo.InvariantCulture, $"{record.RowNumber}\t{record.Operation}\t{record.Key}\t{msg}")).ConfigureAwait(false);

        // The full exception text follows the record line and may span several lines.
        if (record.Exception is not null)
            await _writer.WriteLineAsync(record.Exception.ToString()).ConfigureAwait(false);

        // Each record is flushed at once so the log is readable during the run and survives a
        // later crash.
        await _writer.FlushAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Writes the summary footer containing aggregated import counts.
    /// </summary>
    /// <param name="summary">Aggregated counts captured at the end of the run.</param>
    /// <param name="cancellationToken">Token used to cancel the asynchronous write when requested.</param>
    public async ValueTask WriteFooterAsync(ImportResultSummary summary, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(summary);

        await _writer.WriteLineAsync().ConfigureAwait(false);
        await _writer.WriteLineAsync($"Finished: {DateTimeOffset.Now:O}").ConfigureAwait(false);
        // Total reads the summary's first value, which the runners fill with the processed count.
        await _writer.WriteLineAsync($"Total: {summary.Total}").ConfigureAwait(false);
        await _writer.WriteLineAsync($"Inserted: {summary.Inserted}").ConfigureAwait(false);
        await _writer.WriteLineAsync($"Updated: {summary.Updated}").ConfigureAwait(false);
        await _writer.WriteLineAsync($"Deleted: {summary.Deleted}").ConfigureAwait(false);
        await _writer.WriteLineAsync($"Skipped: {summary.Skipped}").ConfigureAwait(false);
        await _writer.WriteLineAsync($"Errors: {summary.Errors}").ConfigureAwait(false);
        await _writer.FlushAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public ValueTask DisposeAsync() => _writer.DisposeAsync();
}
