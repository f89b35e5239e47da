using System.Linq.Expressions;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf;

public static class QueryableExtensions
{
    /// <summary>
    /// Keeps the rows whose selected text contains any of the values; with no values, all rows are
    /// kept when emptyMatchesAll is set, none otherwise.
    /// </summary>
    public static IQueryable<T> MultiValueContainsAny<T>(this IQueryable<T> source, IEnumerable<string> values,
        Expression<Func<T, string>> selector, StringComparison comparison, bool emptyMatchesAll)
    {
        var terms = values.ToList();
        if (terms.Count == 0) return emptyMatchesAll ? source : source.Where(_ => false);
        var text = selector.Compile();
        return source.Where(x => text(x) != null && terms.Any(t => text(x).Contains(t, comparison)));
    }
}
