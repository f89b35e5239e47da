using System.Collections.Concurrent;
using System.ComponentModel;

namespace Obmerio.Core.Common;

/// <summary>
/// Process-wide store of data lists loaded from the database (customers, products...). Each key
/// has a registered load method; ReLoad runs it again and PropertyChanged names the key that
/// changed. A missing key reads as null.
/// </summary>
public sealed class DynamicCache : INotifyPropertyChanged
{
    public static DynamicCache Instance { get; } = new();

    private readonly ConcurrentDictionary<string, object?> items = new();
    private readonly ConcurrentDictionary<string, Func<Task>> loaders = new();

    public event PropertyChangedEventHandler? PropertyChanged;

    public object? this[string key]
    {
        get => items.TryGetValue(key, out var value) ? value : null;
        set
        {
            items[key] = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(key));
        }
    }

    public T? Get<T>(string key) => this[key] is T value ? value : default;

    /// <summary>
    /// Registering a key again replaces its load method.
    /// </summary>
    public void RegisterCacheMethod(string key, Func<Task> load) => loaders[key] = load;

    /// <summary>
    /// Runs every registered load method, one after another.
    /// </summary>
    public async Task LoadAllAsync()
    {
        foreach (var load in loaders.Values.ToList())
            await load();
    }

    /// <summary>
    /// Reloads everything that is registered, as after the database changed.
    /// </summary>
    public Task InitAsync() => LoadAllAsync();

    /// <summary>
    /// Reloads one key; a key with no load method is left as it is.
    /// </summary>
    public Task ReLoad(string key) => loaders.TryGetValue(key, out var load) ? load() : Task.CompletedTask;
}
