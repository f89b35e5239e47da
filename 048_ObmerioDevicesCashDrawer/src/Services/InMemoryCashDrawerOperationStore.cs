/*
 * Remembers processed operation ids in memory only. Ids are never removed and are lost when the
 * process ends.
 */
using System.Collections.Concurrent;
using Obmerio.Devices.CashDrawer.Abstractions;

namespace Obmerio.Devices.CashDrawer.Services;

public sealed class InMemoryCashDrawerOperationStore : ICashDrawerOperationStore
{
    /// <summary>
    /// Used as a set: only the keys are read.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, byte> _processedOperations = new();

    public bool HasProcessed(Guid operationId) => _processedOperations.ContainsKey(operationId);

    /// <summary>
    /// TryAdd ignores an id that is already present, so marking an id twice has no effect.
    /// </summary>
    public void MarkAsProcessed(Guid operationId) => _processedOperations.TryAdd(operationId, value: 0);
}
