/*
 * Imports rows from a JSON document whose root is an array. Each object element becomes a
 * case-insensitive field dictionary that is sent through ImportRowProcessor, and the shared
 * counters are then turned into a summary. The whole document is parsed into memory before any row
 * is processed. Elements that are not objects still count toward total but are silently skipped,
 * without a record or a counter change.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.Json;

using Obmerio.Core.Common;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Mapping;

namespace Obmerio.Importing.Runners;

public sealed class JsonImportRunner
{
    private readonly ImportRowProcessor _processor;

    public JsonImportRunner(IEntityUpserter upserter, ITranslationSource translationSource)
    {
        // Arguments are checked here because ImportRowProcessor's constructor would otherwise
        // report its own parameter names.
        _processor = new ImportRowProcessor(upserter ?? throw new ArgumentNullException(nameof(upserter)), translationSource ?? throw new ArgumentNullException(nameof(translationSource)));
    }

    /// <summary>
    /// JSON verisini okuyup kolon eşlemesi + key resolution'a göre import yapar.
    /// Beklenen format: kök element bir dizi (array) ve her eleman bir object (row).
    /// Örnek: [ { "Code": "A", "Name": "B" }, ... ]
    /// </summary>
    public Task<(ImportResultSummary Summary, IReadOnlyList<ImportRecordResult> Records)> RunAsync(
        Stream jsonStream,
        EntityMapping mapping,
        ImportOptions options,
        Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>>? preprocessFields = null,
        IProgress<ImportProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // RunAsync is not async, so these argument errors are thrown at the call itself rather
        // than when the returned task is awaited.
        ArgumentNullException.ThrowIfNull(jsonStream);
        ArgumentNullException.ThrowIfNull(mapping);
        ArgumentNullException.ThrowIfNull(options);

        return RunInternalAsync(jsonStream, mapping, options, preprocessFields, progress, cancellationToken);
    }

    private async Task<(ImportResultSummary Summary, IReadOnlyList<ImportRecordResult> Records)> RunInternalAsync(
        Stream jsonStream,
        EntityMapping mapping,
        ImportOptions options,
        Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>>? preprocessFields,
        IProgress<ImportProgress>? progress,
        CancellationToken cancellationToken)
    {
        // Eşlenen entity property isimleri (tekrarsız).
        string[] mappedProperties = mapping.Columns
            .Select(x => x.TargetProperty)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .ToArray();

        // One counters object and one records list per run. ImportRowProcessor updates both for
        // every row.
        var counters = new ImportCounters();
        var records = new List<ImportRecordResult>();

        // Disposing the JsonDocument releases its pooled buffers. The JsonElements in rows are
        // therefore only valid inside this method.
        using var doc = await JsonDocument.ParseAsync(jsonStream, default, cancellationToken).ConfigureAwait(false);
        var root = doc.RootElement;
        // A non-array root throws before any row is processed, so no records or summary are
        // produced.
        if (root.ValueKind != JsonValueKind.Array)
            throw new InvalidOperationException("JSON import: kök element bir dizi (array) olmalıdır.");

        // The rows are materialized up front so that total, the progress denominator, is known
        // before processing starts.
        var rows = root.EnumerateArray().ToList();
        var total = rows.Count;

        for (var rowIndex = 0; rowIndex < rows.Count; rowIndex++)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var element = rows[rowIndex];

            // Row numbers come from the array index, so skipped elements leave gaps. For example,
            // [1, {…}] reports the object as row 2.
            if (element.ValueKind != JsonValueKind.Object)
                continue;

            var fields = new Dictionary<string, string?>(StringComparer.OrdinalIgnoreCase);
            foreach (var prop in element.EnumerateObject())
            {
                // Numbers keep their raw JSON text, so 12.50 stays "12.50". A value that is itself
                // an array or an object makes GetString throw, and since that happens outside the
                // per-row catch it ends the whole run.
                string? value = prop.Value.ValueKind switch
                {
                    JsonValueKind.Null or JsonValueKind.Undefined => null,
                    JsonValueKind.True => "true",
                    JsonValueKind.False => "false",
                    JsonValueKind.Number => prop.Value.GetRawText(),
                    _ => prop.Value.GetString()
                };
                // If a property name repeats in an object, ignoring case, the last occurrence
                // wins. Trimming applies only when TrimWhitespaces is set.
                fields[prop.Name] = options.TrimWhitespaces ? value?.Trim() : value;
            }

            // rowIndex + 1 gives 1-based row numbers.
            await _processor.ProcessAsync(rowIndex + 1, fields, mapping, options, mappedProperties, preprocessFields, progress, counters, records, total, cancellationToken)
                .ConfigureAwait(false);
        }

        // The summary is built from the same counters that ImportRowProcessor updated row by row.
        var summary = new ImportResultSummary(
            counters.Processed,
            counters.Inserted,
            counters.Updated,
            counters.Deleted,
            counters.Skipped,
            counters.Errors);

        return (summary, records);
    }
}
