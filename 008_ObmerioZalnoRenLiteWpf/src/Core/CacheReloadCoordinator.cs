using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Wpf.Core;

/// <summary>
/// Keeps reloads of one cache key from running side by side. A reload asked for while the same key
/// is loading does not start a second load at once: one follow-up load is queued to run after the
/// current one, and every caller asking meanwhile shares that follow-up, so the cache ends with data
/// read after the last request. Different keys load independently.
/// </summary>
public sealed class CacheReloadCoordinator
{
    private readonly object sync = new();
    private readonly Dictionary<string, (Task Running, Task? Queued)> reloads = new(StringComparer.Ordinal);

    public Task ReloadAsync(string key, Func<Task> load)
    {
        lock (sync)
        {
            if (!reloads.TryGetValue(key, out var state))
                return Start(key, load);

            if (state.Queued is not null)
                return state.Queued;

            var queued = RunAfterAsync(state.Running, key, load);
            reloads[key] = (state.Running, queued);
            return queued;
        }
    }

    // Called under the lock; the entry is removed when the load ends unless a follow-up has taken its place.
    private Task Start(string key, Func<Task> load)
    {
        var running = RunAsync(key, load);
        if (!running.IsCompleted)
            reloads[key] = (running, null);
        return running;
    }

    private async Task RunAsync(string key, Func<Task> load)
    {
        try
        {
            await load();
        }
        finally
        {
            lock (sync)
            {
                if (reloads.TryGetValue(key, out var state) && state.Queued is null)
                    reloads.Remove(key);
            }
        }
    }

    private async Task RunAfterAsync(Task previous, string key, Func<Task> load)
    {
        try { await previous; } catch { /* the earlier caller sees its own failure */ }

        Task next;
        lock (sync)
        {
            reloads.Remove(key);
            next = Start(key, load);
        }
        await next;
    }
}
