/*
 * Streams UTF-8 text (a BOM can switch the encoding) and calls the callback once per data record.
 * Each physical line is first extended until its quotes balance, then split by CsvLineSplitter.
 * The first non-blank record becomes the header row, or Column1..N names are generated from its
 * width. Every row is turned into a case-insensitive name-to-value dictionary, and the caller's
 * stream is left open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Obmerio.Importing.Csv;

/// <summary>
/// Minimal streaming CSV reader supporting delimiter/header/trim configuration.
/// Keeps quoted values and escaped quotes (RFC-like core behavior).
/// </summary>
public static class CsvStreamReader
{
    public static async Task ReadAsync(
        Stream stream,
        CsvReaderOptions options,
        Func<CsvRow, CancellationToken, Task> onRowAsync,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(stream);
        ArgumentNullException.ThrowIfNull(options);
        ArgumentNullException.ThrowIfNull(onRowAsync);

        // leaveOpen keeps the caller's stream usable after this reader is disposed.
        using var reader = new StreamReader(stream, Encoding.UTF8, detectEncodingFromByteOrderMarks: true, 4096, leaveOpen: true);

        string[]? headers = null;
        var rowNumber = 0;

        while (!reader.EndOfStream)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var line = await reader.ReadLineAsync(cancellationToken).ConfigureAwait(false);
            if (line is null)
            {
                break;
            }

            // Multi-line quoted records are merged here, so the rest of the loop sees one logical
            // record.
            line = await ReadFullRecordAsync(reader, line, cancellationToken).ConfigureAwait(false);

            // The count is incremented before blank and header records are skipped, so RowNumber
            // reflects the record's position. For example, header, blank, data gives the data row
            // number 3.
            rowNumber++;

            if (string.IsNullOrWhiteSpace(line))
            {
                continue;
            }

            var cells = CsvLineSplitter.Split(line, options.Delimiter, options.TrimWhitespaces);

            if (headers is null)
            {
                if (options.HasHeaders)
                {
                    headers = cells;
                    continue;
                }

                // Without headers, the column count is fixed by the first data row. Cells beyond
                // that width in later rows are not stored.
                headers = CreateColumnNames(cells.Length);
            }

            // Header lookups ignore case. Duplicate header names collapse, and the later column's
            // value overwrites the earlier one.
            var dict = new Dictionary<string, string?>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < headers.Length; i++)
            {
                var key = headers[i];
                // Short rows get null for their missing trailing columns.
                string? value = i < cells.Length ? cells[i] : null;
                dict[key] = value;
            }

            await onRowAsync(new CsvRow(rowNumber, dict), cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Reads additional physical lines while quotes are unbalanced (embedded newlines inside quoted fields).
    /// Newlines inserted when joining are an approximation; cell values may differ slightly from the source file.
    /// </summary>
    private static async Task<string> ReadFullRecordAsync(StreamReader reader, string firstLine, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(reader);
        ArgumentNullException.ThrowIfNull(firstLine);

        if (IsQuotesBalanced(firstLine))
        {
            return firstLine;
        }

        var sb = new StringBuilder(firstLine);
        // If the stream ends while a quote is still open, whatever has been collected is returned
        // as the record.
        while (!reader.EndOfStream)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var next = await reader.ReadLineAsync(cancellationToken).ConfigureAwait(false);
            if (next is null)
            {
                break;
            }

            // Joined lines always use '\n', whatever line ending the source had.
            sb.Append('\n');
            sb.Append(next);
            // The whole buffer is rechecked because quote state carries across the joined lines.
            if (IsQuotesBalanced(sb.ToString()))
            {
                break;
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// Uses the same quote rules as CsvLineSplitter and reports whether scanning ends outside
    /// quotes. For example, a;"b is unbalanced and "x""y" is balanced.
    /// </summary>
    private static bool IsQuotesBalanced(string s)
    {
        var insideQuotes = false;
        for (var i = 0; i < s.Length; i++)
        {
            if (s[i] != '"')
            {
                continue;
            }

            if (insideQuotes)
            {
                if (i + 1 < s.Length && s[i + 1] == '"')
                {
                    // An escaped quote pair inside quotes is skipped so it does not close the
                    // quoted section.
                    i++;
                    continue;
                }

                insideQuotes = false;
            }
            else
            {
                insideQuotes = true;
            }
        }

        return !insideQuotes;
    }

    /// <summary>
    /// For example, a count of 3 yields Column1, Column2 and Column3, formatted with the invariant
    /// culture.
    /// </summary>
    private static string[] CreateColumnNames(int count)
    {
        var names = new string[count];
        for (var i = 0; i < count; i++)
        {
            names[i] = FormattableString.Invariant($"Column{i + 1}");
        }

        return names;
    }
}
