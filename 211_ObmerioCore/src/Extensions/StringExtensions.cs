namespace Obmerio.Core.Extensions;

public static class StringExtensions
{
    /// <summary>
    /// Extension form of string.IsNullOrEmpty, so it can be called on a null string.
    /// </summary>
    public static bool IsNullOrEmpty(this string? value) => string.IsNullOrEmpty(value);
}
