using System.Globalization;

namespace Obmerio.Core.Extensions;

/// <summary>
/// Date text for SQL literals and bound text values.
/// </summary>
public static class DateTimeExtensions
{
    /// <summary>
    /// ISO 8601 date and time with a space separator and the fraction only when there is one, e.g. 2024-01-02 03:04:05;
    /// the same text EF Core's SQLite provider stores, so such values compare correctly as strings.
    /// </summary>
    public static string ToISO8601String(this DateTime value)
    {
        return value.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
    }
}
