using Obmerio.Core.Common;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Csv;
using Obmerio.Importing.Mapping;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Obmerio.Importing.Runners;

/// <summary>
/// Processes CSV streams according to a provided <see cref="IEntityUpserter"/> and <see cref="EntityMapping"/>.
/// </summary>
public sealed class CsvImportRunner
{
    private readonly ImportRowProcessor _processor;

    /// <summary>
    /// Creates a new CSV import runner instance.
    /// </summary>
    public CsvImportRunner(IEntityUpserter upserter, ITranslationSource translationSource)
    {
        _processor = new ImportRowProcessor(upserter ?? throw new ArgumentNullException(nameof(upserter)), translationSource ?? throw new ArgumentNullException(nameof(translationSource)));
    }

    /// <summary>
    /// Executes the CSV import runner.
    /// </summary>
    /// <param name="csvStream">Stream containing CSV input to process.</param>
    /// <param name="mapping">Mapping configuration that describes CSV to entity property transformations.</param>
    /// <param name="options">Runtime import options controlling delimiters, header handling, and uniqueness.</param>
    /// <param name="preprocessFields">Optional hook invoked for each row after parsing but before entity mapping, allowing callers to rewrite header keys or values.</param>
    /// <param name="progress">Optional progress reporter that receives import statistics as each row is processed.</param>
    /// <param name="cancellationToken">Token that cancels reading/applying rows when requested.</param>
    /// <returns>Summary describing counts for the processed import run.</returns>
    /// <exception cref="ImportConfigurationException">Thrown when mapping or CSV header validation fails.</exception>
    public async Task<(ImportResultSummary Summary, IReadOnlyList<ImportRecordResult> Records)> RunAsync(
        Stream csvStream,
        EntityMapping mapping,
        ImportOptions options,
        Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>>? preprocessFields = null,
        IProgress<ImportProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        _ = csvStream ?? throw new ArgumentNullException(nameof(csvStream));
        _ = mapping ?? throw new ArgumentNullException(nameof(mapping));
        _ = options ?? throw new ArgumentNullException(nameof(options));

        // Several columns may target the same property; duplicates are removed ignoring case, so
        // "Name" and "name" count once.
        var mappedProperties = mapping.Columns
            .Select(x => x.TargetProperty)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .ToArray();

        var csvOptions = new CsvReaderOptions(
            Delimiter: options.Delimiter,
            HasHeaders: options.HasHeaders,
            TrimWhitespaces: options.TrimWhitespaces);

        var counters = new ImportCounters();
        var records = new List<ImportRecordResult>();

        var total = 0;
        // A first pass counts rows only when the stream can seek, so progress can report a total.
        // On a forward-only stream total stays 0 and rows are read once.
        if (csvStream.CanSeek)
        {
            // The position is saved rather than assumed to be zero, so a stream handed over
            // mid-way is re-read from the same point.
            var pos = csvStream.Position;

            await CsvStreamReader.ReadAsync(
                csvStream,
                csvOptions,
                (_, _) =>
                {
                    total++;
                    return Task.CompletedTask;
                },
                cancellationToken).ConfigureAwait(false);

            // Without rewinding, the second pass would start at the end and process no rows.
            csvStream.Position = pos;
        }

        // Rows are handed to the processor one at a time in file order; counters and records are
        // filled in place by the processor.
        await CsvStreamReader.ReadAsync(
            csvStream,
            csvOptions,
            async (row, ct) =>
            {
                await _processor.ProcessAsync(
                    row.RowNumber,
                    row.Fields,
                    mapping,
                    options,
                    mappedProperties,
                    preprocessFields,
                    progress,
                    counters,
                    records,
                    total,
                    ct).ConfigureAwait(false);
            },
            cancellationToken).ConfigureAwait(false);

        // Processed is passed where the summary expects its total count, so the summary total is
        // rows seen, not rows succeeded.
        return (
            new ImportResultSummary(
                counters.Processed,
                counters.Inserted,
                counters.Updated,
                counters.Deleted,
                counters.Skipped,
                counters.Errors),
            records);
    }
}
