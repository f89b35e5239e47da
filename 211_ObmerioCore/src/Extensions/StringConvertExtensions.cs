using System.Globalization;

namespace Obmerio.Core.Extensions;

public static class StringConvertExtensions
{
    /// <summary>
    /// The text as an invariant-culture integer, or null when it is null or not a whole number.
    /// </summary>
    public static int? TryConvertInt(this string? value) =>
        int.TryParse(value?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : null;
}
