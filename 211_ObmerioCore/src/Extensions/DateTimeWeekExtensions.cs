namespace Obmerio.Core.Extensions;

/// <summary>
/// Week arithmetic on dates.
/// </summary>
public static class DateTimeWeekExtensions
{
    /// <summary>
    /// Midnight of the first day of the week holding the date, weeks starting on startOfWeek; e.g.
    /// a Sunday with DayOfWeek.Monday gives the Monday six days before.
    /// </summary>
    public static DateTime StartOfWeek(this DateTime value, DayOfWeek startOfWeek)
    {
        int diff = (7 + (value.DayOfWeek - startOfWeek)) % 7;
        return value.AddDays(-diff).Date;
    }
}
