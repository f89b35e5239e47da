namespace Obmerio.Core.Extensions;

/// <summary>
/// Month and year arithmetic on dates (the week form is in DateTimeWeekExtensions).
/// </summary>
public static class DateTimePeriodExtensions
{
    /// <summary>Midnight of the first day of the date's month, keeping its Kind.</summary>
    public static DateTime StartOfMonth(this DateTime value) => new(value.Year, value.Month, 1, 0, 0, 0, value.Kind);

    /// <summary>Midnight of 1 January of the date's year, keeping its Kind.</summary>
    public static DateTime StartOfYear(this DateTime value) => new(value.Year, 1, 1, 0, 0, 0, value.Kind);
}
