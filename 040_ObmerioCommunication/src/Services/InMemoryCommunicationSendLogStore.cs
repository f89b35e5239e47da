/*
 * Keeps send logs in a concurrent bag in memory, adds them synchronously and returns already
 * completed tasks without consulting the cancellation token. Readers get copies, so later
 * additions do not change a list already returned.
 */
using System.Collections.Concurrent;
using Obmerio.Communication.Abstractions;

namespace Obmerio.Communication.Services;

/// <summary>
/// Thread-safe in-memory implementation of <see cref="ICommunicationSendLogStore"/>.
/// Suitable for testing or as a post-processing queue; replace with a database-backed store for durability.
/// </summary>
public sealed class InMemoryCommunicationSendLogStore : ICommunicationSendLogStore
{
    private readonly ConcurrentBag<CommunicationSendLog> _logs = [];

    public Task AddAsync(CommunicationSendLog log, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(log);
        _logs.Add(log);
        return Task.CompletedTask;
    }

    public Task<IReadOnlyList<CommunicationSendLog>> GetAllAsync(CancellationToken cancellationToken = default)
    {
        // The bag is unordered, so this copy need not follow insertion order.
        IReadOnlyList<CommunicationSendLog> snapshot = [.. _logs];
        return Task.FromResult(snapshot);
    }

    public Task<IReadOnlyList<CommunicationSendLog>> GetByChannelAsync(string channel, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(channel);
        // Channel codes are compared ignoring case, so "sms" also finds entries logged as "SMS".
        IReadOnlyList<CommunicationSendLog> filtered = _logs
            .Where(l => string.Equals(l.Channel, channel, StringComparison.OrdinalIgnoreCase))
            .ToList();
        return Task.FromResult(filtered);
    }
}
