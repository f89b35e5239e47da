/*
 * Supplies a source-generated regex for short two-letter tags.
 */
using System.Text.RegularExpressions;

namespace Obmerio.Ocr;

partial class TitleblockOcrHelper
{
    /// <summary>
    /// The whole string must be one listed pair, in any case.
    /// </summary>
    [GeneratedRegex(@"^(?:NV|NN|NI|WN|RN|MV|SN)$", RegexOptions.IgnoreCase | RegexOptions.Compiled)]
    private static partial Regex AnchoredShortTagRegex();
}
