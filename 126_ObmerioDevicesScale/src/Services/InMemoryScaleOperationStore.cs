/*
 * Thread-safe, in-process record of processed operation ids that uses a ConcurrentDictionary as a
 * set with dummy byte values; duplicates are ignored, and nothing survives a restart.
 */
using System.Collections.Concurrent;
using Obmerio.Devices.Scale.Abstractions;

namespace Obmerio.Devices.Scale.Services;

public sealed class InMemoryScaleOperationStore : IScaleOperationStore
{
    private readonly ConcurrentDictionary<Guid, byte> _processedOperations = new();

    public bool HasProcessed(Guid operationId)
    {
        return _processedOperations.ContainsKey(operationId);
    }

    public void MarkAsProcessed(Guid operationId)
    {
        _processedOperations.TryAdd(operationId, 0);
    }
}
