using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Obmerio.Importing.Csv;

/// <summary>
/// Reads the first CSV header row from a seekable stream (UI column mapping / preview).
/// </summary>
public static class CsvHeaderReader
{
    /// <summary>
    /// Returns the header row when <see cref="CsvReaderOptions.HasHeaders"/> is true and the stream is seekable.
    /// Preserves the stream position. Returns <c>null</c> when no non-empty header line is found (including empty input).
    /// </summary>
    public static async Task<string[]?> TryReadHeadersAsync(
        Stream stream,
        CsvReaderOptions options,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(stream);
        ArgumentNullException.ThrowIfNull(options);

        if (!stream.CanSeek)
        {
            return null;
        }

        // The position is restored in finally, so callers can reread the same stream for the full
        // import.
        var pos = stream.Position;

        try
        {
            // leaveOpen keeps the caller's stream usable after the reader is disposed.
            using var reader = new StreamReader(stream, Encoding.UTF8, detectEncodingFromByteOrderMarks: true, 4096, leaveOpen: true);
            while (!reader.EndOfStream)
            {
                cancellationToken.ThrowIfCancellationRequested();
                var line = await reader.ReadLineAsync(cancellationToken).ConfigureAwait(false);
                if (line is null)
                {
                    return null;
                }

                // Leading blank lines are skipped so the first non-blank line is treated as the
                // header.
                if (string.IsNullOrWhiteSpace(line))
                {
                    continue;
                }

                // Only one physical line is split, so a header with a quoted line break is cut at
                // that break.
                var cells = CsvLineSplitter.Split(line, options.Delimiter, options.TrimWhitespaces);
                // Without headers the first data row is not returned as headers; callers get null.
                return options.HasHeaders ? cells : null;
            }

            return null;
        }
        finally
        {
            stream.Position = pos;
        }
    }
}
