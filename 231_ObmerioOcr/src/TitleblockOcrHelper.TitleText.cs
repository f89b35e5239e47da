/*
 * Supplies a source-generated regex for whole-string TC/TUR tokens.
 */
using System.Text.RegularExpressions;

namespace Obmerio.Ocr;

partial class TitleblockOcrHelper
{
    /// <summary>
    /// Dots after T and C are optional.
    /// </summary>
    [GeneratedRegex(@"^(?:T\.?C\.?/TUR|TC/TUR)$", RegexOptions.Compiled | RegexOptions.IgnoreCase)]
    private static partial Regex AnchoredTcTurRegex();
}
