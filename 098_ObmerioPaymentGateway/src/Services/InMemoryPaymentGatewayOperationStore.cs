/*
 * Keeps processed operation ids in a concurrent set inside the process, so duplicate detection
 * lasts only as long as this instance. Ids are lower-cased on both read and write, so "ABC" and
 * "abc" count as one operation. Blank ids are never stored and never reported as processed.
 */
using System.Collections.Concurrent;
using Obmerio.PaymentGateway.Abstractions;

namespace Obmerio.PaymentGateway.Services;

public sealed class InMemoryPaymentGatewayOperationStore : IPaymentGatewayOperationStore
{
    /// <summary>
    /// Used as a set: every value is 0 and only the keys matter.
    /// </summary>
    private readonly ConcurrentDictionary<string, byte> _processedOperationIds = new();

    public Task<bool> HasProcessedAsync(string operationId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(operationId))
        {
            return Task.FromResult(false);
        }

        return Task.FromResult(_processedOperationIds.ContainsKey(operationId.ToLowerInvariant()));
    }

    public Task MarkAsProcessedAsync(string operationId, CancellationToken cancellationToken = default)
    {
        if (!string.IsNullOrWhiteSpace(operationId))
        {
            _processedOperationIds.TryAdd(operationId.ToLowerInvariant(), 0);
        }

        return Task.CompletedTask;
    }
}
