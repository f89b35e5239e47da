/*
 * Splits one CSV line into cells with a small quote state machine. A double quote starts quoted
 * mode anywhere in a cell, and delimiters only split outside quotes. The quote characters
 * themselves are dropped. For example, with ';' the line a;"b;""c""" yields a and b;"c".
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Obmerio.Importing.Csv;

/// <summary>
/// Splits a single CSV line into cells (shared by <see cref="CsvStreamReader"/> and <see cref="CsvHeaderReader"/>).
/// </summary>
internal static class CsvLineSplitter
{
    public static string[] Split(string line, char delimiter, bool trimWhitespaces)
    {
        var cells = new List<string>();
        var current = new StringBuilder();
        var insideQuotes = false;
        for (var i = 0; i < line.Length; i++)
        {
            var ch = line[i];
            if (insideQuotes)
            {
                if (ch == '"')
                {
                    // Inside quotes, a doubled quote becomes one literal quote and the second one
                    // is skipped. A single quote ends quoted mode, but further text still joins
                    // the same cell.
                    if (i + 1 < line.Length && line[i + 1] == '"')
                    {
                        current.Append('"');
                        i++;
                    }
                    else
                    {
                        insideQuotes = false;
                    }
                }
                else
                {
                    current.Append(ch);
                }

                continue;
            }

            if (ch == '"')
            {
                insideQuotes = true;
                continue;
            }

            if (ch == delimiter)
            {
                cells.Add(trimWhitespaces ? current.ToString().Trim() : current.ToString());
                current.Clear();
                continue;
            }

            current.Append(ch);
        }

        // The last cell is always added, so an empty line gives one empty cell and a trailing
        // delimiter gives a trailing empty cell. Trimming runs after unquoting, so it also strips
        // spaces that were inside quotes.
        cells.Add(trimWhitespaces ? current.ToString().Trim() : current.ToString());
        return cells.ToArray();
    }
}
