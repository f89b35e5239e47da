/*
 * Enumerates the date ranges a filter can select, from all dates to a custom date.
 */
namespace Obmerio.Wpf.Common;
public enum DateRangeFilterType
{
    All,
    Yesterday,
    Today,
    ThisWeek,
    ThisMonth,
    ThisYear,
    CustomDate,
}
