/*
 * Tracks which operation identifiers were already handled, so callers can skip repeats.
 */
namespace Obmerio.Devices.Scale.Abstractions;

public interface IScaleOperationStore
{
    bool HasProcessed(Guid operationId);

    void MarkAsProcessed(Guid operationId);
}
