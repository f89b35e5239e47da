// Stand-in for Telerik.DataSource (not served here): the filter, sort, group and aggregate
// descriptors that list screens put into a DataSourceRequest.
using System.Collections.ObjectModel;

namespace Telerik.DataSource;

/// <summary>A filter: either a single <see cref="FilterDescriptor"/> or a <see cref="CompositeFilterDescriptor"/>.</summary>
public interface IFilterDescriptor
{
}

public enum FilterOperator
{
    IsEqualTo,
    IsNotEqualTo,
    IsLessThan,
    IsLessThanOrEqualTo,
    IsGreaterThanOrEqualTo,
    StartsWith,
    Contains,
}

public enum FilterCompositionLogicalOperator
{
    And,
    Or,
}

public enum ListSortDirection
{
    Ascending,
    Descending,
}

/// <summary>Compares one member (a property name, or a dotted path "A.B") with a value.</summary>
public class FilterDescriptor : IFilterDescriptor
{
    public FilterDescriptor()
    {
    }

    public FilterDescriptor(string member, FilterOperator filterOperator, object? filterValue)
    {
        Member = member;
        Operator = filterOperator;
        Value = filterValue;
    }

    public string Member { get; set; } = "";

    /// <summary>Informative only: the member's own type decides how the value is converted.</summary>
    public Type? MemberType { get; set; }

    public FilterOperator Operator { get; set; }

    public object? Value { get; set; }
}

public class FilterDescriptorCollection : Collection<IFilterDescriptor>
{
}

/// <summary>Joins its descriptors with And or Or; descriptors may be composites again.</summary>
public class CompositeFilterDescriptor : IFilterDescriptor
{
    public FilterCompositionLogicalOperator LogicalOperator { get; set; }

    public FilterDescriptorCollection FilterDescriptors { get; set; } = new();
}

public class SortDescriptor
{
    public SortDescriptor()
    {
    }

    public SortDescriptor(string member, ListSortDirection sortDirection)
    {
        Member = member;
        SortDirection = sortDirection;
    }

    public string Member { get; set; } = "";

    public ListSortDirection SortDirection { get; set; }
}

/// <summary>Carried in the request only; the callers never ask for grouped results.</summary>
public class GroupDescriptor
{
}

/// <summary>Carried in the request only; the callers never ask for aggregates.</summary>
public class AggregateDescriptor
{
}
