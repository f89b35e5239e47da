// Stand-in for Telerik.DataSource (not served here): ToDataSourceResult(Async) and
// Where(filters), which turn the descriptors into System.Linq.Expressions trees so that a
// database provider (EF Core) runs the filter, sort and paging in SQL.
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;

namespace Telerik.DataSource.Extensions;

public static class QueryableExtensions
{
    /// <summary>Keeps only the rows that pass every descriptor (top-level descriptors are joined with And).</summary>
    public static IQueryable<T> Where<T>(this IQueryable<T> source, IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        var item = Expression.Parameter(typeof(T), "item");
        var body = FilterExpressions.Join(item, filterDescriptors, FilterCompositionLogicalOperator.And);
        return body is null ? source : Queryable.Where(source, Expression.Lambda<Func<T, bool>>(body, item));
    }

    public static DataSourceResult ToDataSourceResult<T>(this IQueryable<T> source, DataSourceRequest request)
    {
        var (filtered, page, paged) = Prepare(source, request);
        var data = page.ToList();
        return new DataSourceResult { Data = data, Total = paged ? filtered.Count() : data.Count };
    }

    public static DataSourceResult ToDataSourceResult<T>(this IEnumerable<T> source, DataSourceRequest request)
        => source.AsQueryable().ToDataSourceResult(request);

    public static Task<DataSourceResult> ToDataSourceResultAsync<T>(this IQueryable<T> source, DataSourceRequest request)
        => source.ToDataSourceResultAsync(request, (Func<T, T>?)null);

    public static Task<DataSourceResult> ToDataSourceResultAsync<T>(this IEnumerable<T> source, DataSourceRequest request)
        => source.AsQueryable().ToDataSourceResultAsync(request, (Func<T, T>?)null);

    public static Task<DataSourceResult> ToDataSourceResultAsync<TModel, TResult>(this IEnumerable<TModel> source, DataSourceRequest request, Func<TModel, TResult>? selector)
        => source.AsQueryable().ToDataSourceResultAsync(request, selector);

    /// <summary>Filters, sorts and pages in the query; the selector then maps each row of the page.</summary>
    public static async Task<DataSourceResult> ToDataSourceResultAsync<TModel, TResult>(this IQueryable<TModel> source, DataSourceRequest request, Func<TModel, TResult>? selector)
    {
        var (filtered, page, paged) = Prepare(source, request);
        var rows = await ToListAsync(page).ConfigureAwait(false);
        int total = paged ? filtered.Count() : rows.Count;
        return new DataSourceResult
        {
            Data = selector is null ? rows : rows.Select(selector).ToList(),
            Total = total,
        };
    }

    // The filtered query is counted apart from the page only when there is paging.
    private static (IQueryable<T> Filtered, IQueryable<T> Page, bool Paged) Prepare<T>(IQueryable<T> source, DataSourceRequest request)
    {
        // The request's Groups and Aggregates are never read here, so rows come back flat and
        // AggregateResults stays null, unlike Telerik.DataSource, which groups the rows and
        // computes the aggregates that the request asks for.
        var filtered = source.Where(request.Filters ?? []);
        var query = Sort(filtered, request.Sorts ?? []);
        if (request.PageSize <= 0)
        {
            return (filtered, query, false);
        }
        int skip = request.Page > 0 ? (request.Page - 1) * request.PageSize : Math.Max(request.Skip, 0);
        if (skip > 0)
        {
            query = query.Skip(skip);
        }
        return (filtered, query.Take(request.PageSize), true);
    }

    private static IQueryable<T> Sort<T>(IQueryable<T> query, IEnumerable<SortDescriptor> sorts)
    {
        bool first = true;
        foreach (var sort in sorts)
        {
            var item = Expression.Parameter(typeof(T), "item");
            var member = FilterExpressions.Member(item, sort.Member);
            bool descending = sort.SortDirection == ListSortDirection.Descending;
            string method = first
                ? (descending ? nameof(Queryable.OrderByDescending) : nameof(Queryable.OrderBy))
                : (descending ? nameof(Queryable.ThenByDescending) : nameof(Queryable.ThenBy));
            var call = Expression.Call(typeof(Queryable), method, [typeof(T), member.Type],
                query.Expression, Expression.Quote(Expression.Lambda(member, item)));
            query = query.Provider.CreateQuery<T>(call);
            first = false;
        }
        return query;
    }

    // EF Core's queries enumerate asynchronously; other sources (lists) are read as they are.
    private static async Task<List<T>> ToListAsync<T>(IQueryable<T> query)
    {
        if (query is not IAsyncEnumerable<T> asyncRows)
        {
            return query.ToList();
        }
        var list = new List<T>();
        await foreach (var row in asyncRows.ConfigureAwait(false))
        {
            list.Add(row);
        }
        return list;
    }
}

internal static class FilterExpressions
{
    public static Expression Build(Expression item, IFilterDescriptor descriptor) => descriptor switch
    {
        CompositeFilterDescriptor composite => Composite(item, composite),
        FilterDescriptor filter => Compare(item, filter),
        _ => throw new NotSupportedException($"Filter descriptor {descriptor?.GetType().Name} is not supported."),
    };

    // An empty group restricts nothing.
    private static Expression Composite(Expression item, CompositeFilterDescriptor composite)
        => Join(item, composite.FilterDescriptors ?? [], composite.LogicalOperator) ?? Expression.Constant(true);

    /// <summary>Joins the descriptors' conditions with And or Or; null when there are none.</summary>
    public static Expression? Join(Expression item, IEnumerable<IFilterDescriptor> descriptors, FilterCompositionLogicalOperator logicalOperator)
    {
        Expression? body = null;
        foreach (var descriptor in descriptors)
        {
            var condition = Build(item, descriptor);
            body = body is null ? condition
                : logicalOperator == FilterCompositionLogicalOperator.Or ? Expression.OrElse(body, condition)
                : Expression.AndAlso(body, condition);
        }
        return body;
    }

    private static Expression Compare(Expression item, FilterDescriptor filter)
    {
        var member = Member(item, filter.Member);
        if (filter.Operator is FilterOperator.Contains or FilterOperator.StartsWith)
        {
            var text = member.Type == typeof(string) ? member : Expression.Call(member, nameof(ToString), Type.EmptyTypes);
            var value = Convert.ToString(filter.Value, CultureInfo.InvariantCulture) ?? "";
            var method = typeof(string).GetMethod(filter.Operator == FilterOperator.Contains ? nameof(string.Contains) : nameof(string.StartsWith), [typeof(string)])!;
            var call = Expression.Call(text, method, Parameter(value, typeof(string)));
            return member.Type.IsValueType && Nullable.GetUnderlyingType(member.Type) is null
                ? call
                : Expression.AndAlso(Expression.NotEqual(member, Expression.Constant(null, member.Type)), call);
        }

        var left = member;
        var type = member.Type;
        if (filter.Value is null && type.IsValueType && Nullable.GetUnderlyingType(type) is null)
        {
            type = typeof(Nullable<>).MakeGenericType(type);
            left = Expression.Convert(member, type);
        }
        Expression right = filter.Value is null
            ? Expression.Constant(null, type)
            : Parameter(ConvertValue(filter.Value, type), type);

        var underlying = Nullable.GetUnderlyingType(type) ?? type;
        bool ordering = filter.Operator is not (FilterOperator.IsEqualTo or FilterOperator.IsNotEqualTo);
        if (ordering && underlying == typeof(string))
        {
            // Strings are ordered through string.Compare, which EF Core translates to SQL comparisons.
            left = Expression.Call(typeof(string).GetMethod(nameof(string.Compare), [typeof(string), typeof(string)])!, left, right);
            right = Expression.Constant(0);
        }
        else if (ordering && underlying.IsEnum)
        {
            var numeric = Enum.GetUnderlyingType(underlying);
            var target = type == underlying ? numeric : typeof(Nullable<>).MakeGenericType(numeric);
            left = Expression.Convert(left, target);
            right = Expression.Convert(right, target);
        }

        return filter.Operator switch
        {
            FilterOperator.IsEqualTo => Expression.Equal(left, right),
            FilterOperator.IsNotEqualTo => Expression.NotEqual(left, right),
            FilterOperator.IsLessThan => Expression.LessThan(left, right),
            FilterOperator.IsLessThanOrEqualTo => Expression.LessThanOrEqual(left, right),
            FilterOperator.IsGreaterThanOrEqualTo => Expression.GreaterThanOrEqual(left, right),
            _ => throw new NotSupportedException($"Filter operator {filter.Operator} is not supported."),
        };
    }

    /// <summary>Reads a property, or a dotted path of properties; names match ignoring case.</summary>
    public static Expression Member(Expression item, string path)
    {
        Expression current = item;
        foreach (var name in path.Split('.'))
        {
            var property = FindProperty(current.Type, name)
                ?? throw new ArgumentException($"'{name}' is not a property of {current.Type.Name}.", nameof(path));
            current = Expression.Property(current, property);
        }
        return current;
    }

    private static PropertyInfo? FindProperty(Type type, string name)
    {
        var types = type.IsInterface ? new[] { type }.Concat(type.GetInterfaces()) : [type];
        var properties = types.SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            .Where(p => p.GetIndexParameters().Length == 0).ToList();
        // Exact name first; among hidden ("new") properties, the one declared lowest wins.
        return properties.Where(p => p.Name == name).OrderBy(p => Depth(type, p.DeclaringType)).FirstOrDefault()
            ?? properties.Where(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)).OrderBy(p => Depth(type, p.DeclaringType)).FirstOrDefault();
    }

    private static int Depth(Type type, Type? declaring)
    {
        int depth = 0;
        for (var t = type; t is not null && t != declaring; t = t.BaseType)
        {
            depth++;
        }
        return depth;
    }

    private static object? ConvertValue(object value, Type type)
    {
        var target = Nullable.GetUnderlyingType(type) ?? type;
        if (target.IsInstanceOfType(value))
        {
            return value;
        }
        if (target.IsEnum)
        {
            return value is string s ? Enum.Parse(target, s, ignoreCase: true) : Enum.ToObject(target, value);
        }
        if (target == typeof(Guid))
        {
            return Guid.Parse(Convert.ToString(value, CultureInfo.InvariantCulture)!);
        }
        if (target == typeof(DateTimeOffset) && value is DateTime dateTime)
        {
            return new DateTimeOffset(dateTime);
        }
        if (target == typeof(DateOnly) && value is DateTime date)
        {
            return DateOnly.FromDateTime(date);
        }
        if (target == typeof(string))
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
    }

    // The value is read from a closure-like holder so that EF Core sends it as a SQL parameter.
    private static Expression Parameter(object? value, Type type)
    {
        var holder = Activator.CreateInstance(typeof(ValueHolder<>).MakeGenericType(type), value)!;
        return Expression.Property(Expression.Constant(holder), "Value");
    }

    private sealed class ValueHolder<TValue>(TValue value)
    {
        public TValue Value { get; } = value;
    }
}
