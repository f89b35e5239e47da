// Stand-in for Telerik.DataSource (not served here): what a list screen asks for (filters,
// sorts, page) and what it gets back (one page of rows and the filtered total).
using System.Collections;

namespace Telerik.DataSource;

public class DataSourceRequest
{
    /// <summary>1-based page number; used when PageSize is above 0.</summary>
    public int Page { get; set; } = 1;

    /// <summary>0 means no paging: every filtered row is returned.</summary>
    public int PageSize { get; set; }

    /// <summary>Rows to skip when no Page is given.</summary>
    public int Skip { get; set; }

    public bool GroupPaging { get; set; }

    public List<IFilterDescriptor> Filters { get; set; } = new();

    public List<SortDescriptor> Sorts { get; set; } = new();

    public List<GroupDescriptor> Groups { get; set; } = new();

    public List<AggregateDescriptor> Aggregates { get; set; } = new();
}

public class DataSourceResult
{
    /// <summary>The rows of the requested page.</summary>
    public IEnumerable? Data { get; set; }

    /// <summary>The number of rows that passed the filters, before paging.</summary>
    public int Total { get; set; }

    public IEnumerable? AggregateResults { get; set; }

    public object? Errors { get; set; }
}
