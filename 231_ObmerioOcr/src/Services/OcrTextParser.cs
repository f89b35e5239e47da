/*
 * Text helpers that take the value after a label at the start of a line, or the first regex match.
 * Runs of whitespace in the result are collapsed to single spaces.
 */
using System.Text.RegularExpressions;

namespace Obmerio.Ocr.Services;

internal static partial class OcrTextParser
{
    public static string? FindLabeledValue(string text, params string[] labels)
    {
        foreach (string label in labels)
        {
            // The match is multiline and case-insensitive. The label must open a line, may be
            // followed by a colon or hyphen, and the rest of that line, trimmed, becomes the
            // value. For example, "  Uyruk - TUR " yields "TUR".
            string pattern = $@"(?im)^\s*{Regex.Escape(label)}\s*[:\-]?\s*(?<value>.+?)\s*$";
            Match match = Regex.Match(text, pattern);
            if (match.Success)
            {
                return Normalize(match.Groups["value"].Value);
            }
        }

        return null;
    }

    public static string? FirstMatch(string text, Regex regex)
    {
        Match match = regex.Match(text);
        return match.Success ? Normalize(match.Value) : null;
    }

    public static string Normalize(string value) =>
        WhitespaceRegex().Replace(value, " ").Trim();

    [GeneratedRegex(@"\s+")]
    private static partial Regex WhitespaceRegex();
}
