using System.Collections.ObjectModel;

namespace Obmerio.Core.Extensions;

public static class ObservableCollectionExtensions
{
    /// <summary>
    /// Adds the items at the end, in order (one change notification per item).
    /// </summary>
    public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
    {
        foreach (var item in items)
            collection.Add(item);
    }
}
