using System.Collections.Concurrent;

namespace Obmerio.Core.Common;

/// <summary>
/// Process-wide store of fixed lookup lists (types, statuses...) filled by the managers at start,
/// read by key. A missing key reads as null.
/// </summary>
public sealed class VariablesCache
{
    public static VariablesCache Instance { get; } = new();

    private readonly ConcurrentDictionary<string, object?> items = new();

    public object? this[string key] => items.TryGetValue(key, out var value) ? value : null;

    public void Set(string key, object? value) => items[key] = value;

    public void Set<T>(string key, T value) => items[key] = value;
}
