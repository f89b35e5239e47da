using ClosedXML.Excel;

using Obmerio.Core.Common;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Mapping;

using System.Globalization;

namespace Obmerio.Importing.Runners;

/// <summary>
/// Processes Excel (.xlsx) streams according to a provided <see cref="IEntityUpserter"/> and <see cref="EntityMapping"/>.
/// Since ClosedXML reads synchronously the whole document, this runner processes the loaded workbook in a single pass.
/// </summary>
public sealed class ExcelImportRunner
{
    private readonly ImportRowProcessor _processor;

    /// <summary>
    /// Creates a new Excel import runner instance.
    /// </summary>
    public ExcelImportRunner(IEntityUpserter upserter, ITranslationSource translationSource)
    {
        _processor = new ImportRowProcessor(upserter ?? throw new ArgumentNullException(nameof(upserter)), translationSource ?? throw new ArgumentNullException(nameof(translationSource)));
    }

    /// <summary>
    /// Executes the Excel import runner.
    /// </summary>
    /// <param name="xlsxStream">Stream containing XLSX input to process.</param>
    /// <param name="mapping">Mapping configuration that describes column-to-entity property transformations.</param>
    /// <param name="options">Runtime import options controlling header handling, uniqueness, etc. (Delimiter is ignored).</param>
    /// <param name="sheetName">Optional sheet name; defaults to the first worksheet.</param>
    /// <param name="preprocessFields">Optional hook invoked for each row after parsing but before entity mapping, allowing callers to rewrite header keys or values.</param>
    /// <param name="progress">Optional progress reporter that receives import statistics as each row is processed.</param>
    /// <param name="cancellationToken">Token that cancels reading/applying rows when requested.</param>
    /// <returns>Summary describing counts for the processed import run.</returns>
    /// <exception cref="ImportConfigurationException">Thrown when mapping or Excel header validation fails.</exception>
    public Task<(ImportResultSummary Summary, IReadOnlyList<ImportRecordResult> Records)> RunAsync(
        Stream xlsxStream,
        EntityMapping mapping,
        ImportOptions options,
        string? sheetName = null,
        Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>>? preprocessFields = null,
        IProgress<ImportProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // Arguments are checked here, outside the async method, so a null throws at the call
        // rather than inside the returned task.
        _ = xlsxStream ?? throw new ArgumentNullException(nameof(xlsxStream));
        _ = mapping ?? throw new ArgumentNullException(nameof(mapping));
        _ = options ?? throw new ArgumentNullException(nameof(options));

        return RunInternalAsync(xlsxStream, mapping, options, sheetName, preprocessFields, progress, cancellationToken);
    }

    private async Task<(ImportResultSummary Summary, IReadOnlyList<ImportRecordResult> Records)> RunInternalAsync(
        Stream xlsxStream,
        EntityMapping mapping,
        ImportOptions options,
        string? sheetName,
        Func<IReadOnlyDictionary<string, string>, IReadOnlyDictionary<string, string>>? preprocessFields,
        IProgress<ImportProgress>? progress,
        CancellationToken cancellationToken)
    {
        // Same de-duplication as the CSV runner: target properties compared ignoring case.
        var mappedProperties = mapping.Columns
            .Select(x => x.TargetProperty)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .ToArray();

        var counters = new ImportCounters();
        var records = new List<ImportRecordResult>();

        // Load workbook
        using var workbook = new XLWorkbook(xlsxStream);

        // Select worksheet
        var sheet = sheetName is null ? workbook.Worksheets.First() : workbook.Worksheets.Worksheet(sheetName);
        // RangeUsed returns null for a sheet with no used cells; that is reported as an empty run
        // with all counts zero.
        var usedRange = sheet.RangeUsed();
        if (usedRange is null) return (new ImportResultSummary(0, 0, 0, 0, 0, 0), records);

        var firstRow = usedRange.FirstRowUsed();
        var lastRow = usedRange.LastRowUsed();
        if (firstRow is null || lastRow is null) return (new ImportResultSummary(0, 0, 0, 0, 0, 0), records);

        // Determine headers
        string[] headers;
        int dataStartRow;
        if (options.HasHeaders)
        {
            // Header text comes from the first used row. Duplicate header names overwrite one
            // another in the field dictionary, so the last such column wins.
            headers = firstRow.Cells().Select(c => c.GetString()).ToArray();
            // Data starts one row below the header row.
            dataStartRow = firstRow.RowNumber() + 1;
        }
        else
        {
            var colCount = usedRange.ColumnCount();
            // Without headers, columns are named Column1, Column2 and so on, and data starts on
            // the first used row itself.
            headers = Enumerable.Range(1, colCount).Select(i => $"Column{i}").ToArray();
            dataStartRow = firstRow.RowNumber();
        }

        // For example, headers on row 1 and the last used row 11 give dataStartRow 2 and total 10.
        var total = (lastRow.RowNumber() - dataStartRow) + 1;

        // Process rows
        for (var rowNum = dataStartRow; rowNum <= lastRow.RowNumber(); rowNum++)
        {
            // Cancellation is checked once per row, since the workbook is already fully loaded and
            // no read can be cancelled.
            cancellationToken.ThrowIfCancellationRequested();

            var row = sheet.Row(rowNum);

            // Field lookup ignores case, matching the case-insensitive property comparison.
            var fields = new Dictionary<string, string?>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < headers.Length; i++)
            {
                // Cells are read from column 1 upward by header index, so a used range that starts
                // to the right of column A is read from column A.
                var cell = row.Cell(i + 1);
                string? value = GetCellStringValue(cell, options.TrimWhitespaces);
                fields[headers[i]] = value;
            }

            await _processor.ProcessAsync(
                rowNum,
                fields,
                mapping,
                options,
                mappedProperties,
                preprocessFields,
                progress,
                counters,
                records,
                total,
                cancellationToken).ConfigureAwait(false);
        }

        return (new ImportResultSummary(
                        counters.Processed,
                        counters.Inserted,
                        counters.Updated,
                        counters.Deleted,
                        counters.Skipped,
                        counters.Errors),
                    records);
    }

    /// <summary>
    /// Coerce a cell value to a string representation.
    /// </summary>
    /// <param name="cell">The cell to copy value from.</param>
    /// <param name="trimWhitespace">True if all leading and trailing white-space characters should be removed.</param>
    /// <returns>Returns value of the cell converted to string</returns>
    private static string? GetCellStringValue(IXLCell cell, bool trimWhitespace)
    {
        // Empty cells become null rather than an empty string, so the mapping can tell a missing
        // value from a blank one.
        if (cell.IsEmpty()) return null;

        // Use cached value classification first (cheap)
        var cached = cell.CachedValue;

        string? value;
        switch (cached.Type)
        {
            // Dates are written in the round-trip "O" format so later parsing does not depend on
            // the current culture.
            case XLDataType.DateTime:
                // Get the DateTime and format it as ISO 8601
                var dt = cell.GetDateTime();
                // DateTime format produces "2025-10-21T00:00:00.0000000" if Kind=Unspecified
                // GetDateTime() returns Unspecified, but the date value is valid
                value = dt.ToString("O");
                break;

            case XLDataType.TimeSpan:
                value = cell.GetTimeSpan().ToString();
                break;
            // Numbers use invariant formatting, so 1234.5 is always "1234.5", never "1234,5".
            case XLDataType.Number:
                // Use invariant formatting for deterministic results
                value = cell.GetDouble().ToString(CultureInfo.InvariantCulture);
                break;
            // Booleans are lower-case "true" or "false" whatever the workbook language.
            case XLDataType.Boolean:
                value = cell.GetBoolean() ? "true" : "false";
                break;
            default:
                value = cell.GetString();
                break;
        }

        // Trimming applies after conversion, so it affects only text from the default branch in
        // practice.
        return trimWhitespace ? value?.Trim() : value;
    }
}
