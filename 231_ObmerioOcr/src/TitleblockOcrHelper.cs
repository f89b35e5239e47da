/*
 * Declares generated regexes that find E/K and TC/TUR markers in text and strip out non-letters.
 */
using System.Text.RegularExpressions;

namespace Obmerio.Ocr;

partial class TitleblockOcrHelper
{
    /// <summary>
    /// Matches a lone E or K, or E/K slash M/F such as "k / f".
    /// </summary>
    [GeneratedRegex(@"\b[EK]\s*/\s*[MF]\b|\b[EK]\b", RegexOptions.IgnoreCase | RegexOptions.Compiled)]
    private static partial Regex EkMarkerRegex();

    /// <summary>
    /// Lookarounds block matches inside words; this accepts "T. C./TUR", "T.C" or "/TUR".
    /// </summary>
    [GeneratedRegex(@"(?<!\w)(?:T\s*\.?\s*)?C\s*\.?\s*/\s*TUR(?!\w)|(?<!\w)T\s*\.?\s*C\s*\.?(?!\w)|(?<!\w)/\s*TUR(?!\w)", RegexOptions.IgnoreCase | RegexOptions.Compiled)]
    private static partial Regex TcTurRegex();

    /// <summary>
    /// Turkish letters are listed in both cases because there is no IgnoreCase.
    /// </summary>
    [GeneratedRegex(@"[^A-ZÇĞİÖŞÜa-zçğıöşü'’ -]+", RegexOptions.Compiled)]
    private static partial Regex NonLetterRegex();

    [GeneratedRegex(@"^(?:C\.?/TUR|/TUR)$", RegexOptions.IgnoreCase | RegexOptions.Compiled)]
    private static partial Regex AnchoredCTurRegex();
}
