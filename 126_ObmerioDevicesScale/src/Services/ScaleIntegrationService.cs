/*
 * Runs scale operations as a connect, act, disconnect round on a device passed in with each call.
 * PLU upserts are idempotent through the operation store: an id already recorded returns an
 * AlreadyProcessed success without contacting the device. An id is recorded only after both the
 * upsert and the disconnect succeed. A failed step returns that step's result, so if the
 * disconnect fails after a good upsert the id stays unrecorded and a retry writes the PLU again.
 * Weight reads skip the store and ignore the disconnect result.
 */
using Obmerio.Devices.Scale.Abstractions;
using Obmerio.Devices.Scale.Models;

namespace Obmerio.Devices.Scale.Services;

public sealed class ScaleIntegrationService
{
    private readonly IScaleOperationStore _operationStore;

    public ScaleIntegrationService(IScaleOperationStore operationStore)
    {
        _operationStore = operationStore ?? throw new ArgumentNullException(nameof(operationStore));
    }

    public async ValueTask<ScaleOperationResult> UpsertPluAsync(
        IScaleDevice scaleDevice,
        ScaleOperationContext context,
        ScalePluDefinition pluDefinition,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(scaleDevice);
        ArgumentNullException.ThrowIfNull(pluDefinition);

        if (_operationStore.HasProcessed(context.OperationId))
        {
            return ScaleOperationResult.Success("AlreadyProcessed", "Operation was already processed.");
        }

        var connectResult = await scaleDevice.ConnectAsync(cancellationToken).ConfigureAwait(false);

        if (!connectResult.IsSuccess)
        {
            return connectResult;
        }

        var upsertResult = await scaleDevice.UpsertPluAsync(pluDefinition, cancellationToken).ConfigureAwait(false);

        if (!upsertResult.IsSuccess)
        {
            // The disconnect result is discarded here, so the caller sees the upsert failure
            // rather than any disconnect error.
            await scaleDevice.DisconnectAsync(cancellationToken).ConfigureAwait(false);
            return upsertResult;
        }

        var disconnectResult = await scaleDevice.DisconnectAsync(cancellationToken).ConfigureAwait(false);

        if (!disconnectResult.IsSuccess)
        {
            return disconnectResult;
        }

        _operationStore.MarkAsProcessed(context.OperationId);

        return upsertResult;
    }

    public async ValueTask<ScaleWeightReadResult> ReadWeightAsync(
        IScaleDevice scaleDevice,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(scaleDevice);

        var connectResult = await scaleDevice.ConnectAsync(cancellationToken).ConfigureAwait(false);

        if (!connectResult.IsSuccess)
        {
            // The connect failure becomes a weight-read failure that keeps its code, message and
            // external code.
            return ScaleWeightReadResult.Failure(connectResult.Code, connectResult.Message, connectResult.ExternalCode);
        }

        var weightResult = await scaleDevice.ReadWeightAsync(cancellationToken).ConfigureAwait(false);
        await scaleDevice.DisconnectAsync(cancellationToken).ConfigureAwait(false);

        return weightResult;
    }
}
