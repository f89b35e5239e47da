/*
 * Turns a chosen date range preset, or a custom start and end, into a Telerik composite filter on
 * one column. Setting the preset, the custom bounds, the zero flag or the column starts OnRefresh
 * on the thread pool. OnRefresh recomputes StartDate and EndDate and then raises Refresh, so
 * listeners get the event off the calling thread and read Filters afterwards. Filters builds a
 * half-open range, with the start inclusive and the end exclusive, and shifts both bounds to UTC
 * when the current provider is Npgsql.
 */
using Obmerio.Core;
using Obmerio.Core.Extensions;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Common;
using System.Windows;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.Wpf.ViewModels;

public class DateRangeFilterViewModel : BindableBase
{
    private DateTime? endDateFilter;
    private DateTime? startDateFilter;
    private bool zeroFilter;
    private string columnName;
    private DateRangeFilterType filterType;
    private bool displayZeroFilter;
    private DateTime? startDate;
    private DateTime? endDate;

    public event EventHandler Refresh;
    
    /// <summary>
    /// ZeroFilter queues a refresh but is read by neither OnPrepare nor Filters, so its effect
    /// depends on how Refresh listeners use it.
    /// </summary>
    public bool ZeroFilter { get => zeroFilter; set { SetProperty(ref zeroFilter, value); Task.Run(OnRefresh); } }
    public DateTime? StartDateFilter { get => startDateFilter; 
        set { 
                SetProperty(ref startDateFilter, value);
                Task.Run(OnRefresh);
            }
    }
    public DateTime? EndDateFilter { get => endDateFilter; 
        set { 

                SetProperty(ref endDateFilter, value);
                Task.Run(OnRefresh);

            }
    }
    public DateTime? StartDate { get => startDate; set => SetProperty(ref startDate, value); }
    public DateTime? EndDate { get => endDate; set => SetProperty(ref endDate, value); }
    
    public string ColumnName { get => columnName; set { SetProperty(ref columnName, value); Task.Run(OnRefresh); } }

    public bool DisplayZeroFilter { get => displayZeroFilter; set { SetProperty(ref displayZeroFilter, value); OnPropertyChanged(nameof(ZeroFilterVisibility)); } }
    /// <summary>
    /// Hidden rather than Collapsed keeps the element's layout space when the zero filter is not
    /// shown.
    /// </summary>
    public Visibility ZeroFilterVisibility => DisplayZeroFilter ? Visibility.Visible : Visibility.Hidden;
    /// <summary>
    /// Sets StartDate and EndDate from FilterType. Each preset gives a window whose end is the
    /// start of the next period: Today gives today at midnight to tomorrow at midnight, which
    /// Filters turns into start &lt;= value &lt; end.
    /// </summary>
    private async Task OnPrepare()
    {  
        switch (FilterType)
        {
            case DateRangeFilterType.Today:
                StartDate = DateTime.Today.Date;
                EndDate = DateTime.Today.Date.AddDays(1);
                break;
            case DateRangeFilterType.Yesterday:
                StartDate = DateTime.Today.Date.AddDays(-1);
                EndDate = DateTime.Today.Date;
                break;
            case DateRangeFilterType.ThisWeek:
                var currentWeekDate = DateTime.Today.StartOfWeek(DayOfWeek.Monday);
                StartDate = currentWeekDate.Date;
                EndDate = currentWeekDate.Date.AddDays(7);
                break;
            case DateRangeFilterType.ThisMonth:
                var currentMonthDate = DateTime.Today.StartOfMonth();
                StartDate = currentMonthDate.Date;
                EndDate = currentMonthDate.Date.AddMonths(1);
                break;
            case DateRangeFilterType.ThisYear:
                var currentYearDate = DateTime.Today.StartOfYear();
                StartDate = currentYearDate.Date;
                EndDate = currentYearDate.Date.AddYears(1);
                break;
            // Custom copies the user's bounds as they are, so EndDateFilter is exclusive too. The
            // constructor's default end, one day after today, therefore covers the whole of today.
            case DateRangeFilterType.CustomDate:
                StartDate = StartDateFilter;
                EndDate = EndDateFilter;
                break;
            // Any other type, All included, clears both bounds; for All, Filters then adds no
            // conditions at all.
            default:
                StartDate = null;
                EndDate = null;   
                break;

        }
        await Task.CompletedTask;
    }

    /// <summary>
    /// Preparation runs first so that handlers reading Filters in response to Refresh see the new
    /// bounds.
    /// </summary>
    private async Task OnRefresh()
    {
        await OnPrepare();
        Refresh?.Invoke(this, EventArgs.Empty);
        await Task.CompletedTask;
    }

    /// <summary>
    /// Unlike the other setters, this one assigns the field itself and raises change notification
    /// on every set, even when the value is the same. Each set also queues a refresh.
    /// </summary>
    public DateRangeFilterType FilterType { 
        get => filterType;
        set {
            filterType = value;
            OnPropertyChanged(nameof(FilterType));
            Task.Run(OnRefresh);
        } 
    }

    /// <summary>
    /// Takes an untyped command parameter and ignores null or anything that is not a
    /// DateRangeFilterType.
    /// </summary>
    public void OnSetFilterType(object o)
    {
        if (o == null) return;
        if (o is not DateRangeFilterType f) return;
        FilterType = f;
    }

    public DateRangeFilterViewModel(string columnName, bool displayZeroFilter = true) : this()
    {
        // Writes the backing fields directly so that construction does not queue refreshes through
        // the property setters.
        this.columnName = columnName;
        this.displayZeroFilter = displayZeroFilter;
    }
    /// <summary>
    /// Defaults to the Today preset and to a custom range running from today to tomorrow.
    /// </summary>
    public DateRangeFilterViewModel()
    {
        filterType = DateRangeFilterType.Today;
        startDateFilter = DateTime.Today;
        endDateFilter = DateTime.Today.AddDays(1);

        // OnPrepare's only await is on an already completed task, so StartDate and EndDate are set
        // before the constructor returns.
        OnPrepare();
    }
    /// <summary>
    /// Compares the provider name with Npgsql, ignoring case; derived classes can override this to
    /// force or skip the conversion.
    /// </summary>
    protected virtual bool NeedUtc => string.Equals(HostManager.CurrentProviderName, "Npgsql", StringComparison.OrdinalIgnoreCase);
    private DateTime? ConvertToUtc(DateTime? dateTime)
    {
        if (!dateTime.HasValue) return null;
        // Local-kind values, such as those from DateTime.Today, are shifted by the local UTC
        // offset. At UTC+2, for example, local midnight becomes 22:00 of the previous day in UTC.
        if (!NeedUtc) return dateTime;
        return TimeZoneInfo.ConvertTimeToUtc(dateTime.Value);
    }

    public CompositeFilterDescriptor Filters
    {
        get
        {
            var filter = new CompositeFilterDescriptor
            {
                LogicalOperator = FilterCompositionLogicalOperator.And,
                FilterDescriptors = new FilterDescriptorCollection(),
            };
            // All yields an empty And composite, which places no condition on the column.
            if(FilterType == DateRangeFilterType.All)
            { 
                return filter;
            }
            // Both branches add the same pair of conditions, column >= start and column < end,
            // each typed as DateTime.
            if (FilterType == DateRangeFilterType.CustomDate)
            {
                var startDateFilter = new FilterDescriptor(ColumnName, FilterOperator.IsGreaterThanOrEqualTo, ConvertToUtc(StartDate));
                var endDateFilter = new FilterDescriptor(ColumnName, FilterOperator.IsLessThan, ConvertToUtc(EndDate));
                startDateFilter.MemberType = typeof(DateTime);
                endDateFilter.MemberType = typeof(DateTime);
                filter.FilterDescriptors.Add(startDateFilter);
                filter.FilterDescriptors.Add(endDateFilter);
            }
            else
            {
                var startDateFilter = new FilterDescriptor(ColumnName, FilterOperator.IsGreaterThanOrEqualTo, ConvertToUtc(StartDate));
                var endDateFilter = new FilterDescriptor(ColumnName, FilterOperator.IsLessThan, ConvertToUtc(EndDate));
                startDateFilter.MemberType = typeof(DateTime);
                endDateFilter.MemberType = typeof(DateTime);
                filter.FilterDescriptors.Add(startDateFilter);
                filter.FilterDescriptors.Add(endDateFilter);
            }
            return filter;
        }
    }
}
