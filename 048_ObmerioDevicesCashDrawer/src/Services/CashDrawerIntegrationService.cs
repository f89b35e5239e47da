/*
 * Opens a cash drawer once per operation id. Ids the store has already seen are skipped; otherwise
 * the service connects, opens and disconnects the device and stops at the first failed step. The
 * id is recorded only after all three steps succeed, so a failed attempt can be retried with the
 * same id.
 */
using Obmerio.Devices.CashDrawer.Abstractions;
using Obmerio.Devices.CashDrawer.Models;

namespace Obmerio.Devices.CashDrawer.Services;

public sealed class CashDrawerIntegrationService
{
    private readonly ICashDrawerOperationStore _operationStore;

    public CashDrawerIntegrationService(ICashDrawerOperationStore operationStore)
    {
        _operationStore = operationStore ?? throw new ArgumentNullException(nameof(operationStore));
    }

    public async ValueTask<CashDrawerOperationResult> OpenAsync(
        ICashDrawerDevice device,
        CashDrawerOperationContext context,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(device);
        ArgumentNullException.ThrowIfNull(context);

        // A repeated id returns success with code "AlreadyProcessed" without touching the device.
        if (_operationStore.HasProcessed(context.OperationId))
            return CashDrawerOperationResult.Success(code: "AlreadyProcessed", message: "Operation was already processed.");

        var connectResult = await device.ConnectAsync(cancellationToken).ConfigureAwait(false);
        if (!connectResult.IsSuccess)
            return connectResult;

        var openResult = await device.OpenAsync(cancellationToken).ConfigureAwait(false);
        if (!openResult.IsSuccess)
        {
            // Disconnects after a failed open and discards the disconnect result, so the caller
            // sees the open failure.
            await device.DisconnectAsync(cancellationToken).ConfigureAwait(false);
            return openResult;
        }

        // A failed disconnect is returned even though the drawer opened, and the id stays
        // unrecorded.
        var disconnectResult = await device.DisconnectAsync(cancellationToken).ConfigureAwait(false);
        if (!disconnectResult.IsSuccess)
            return disconnectResult;

        _operationStore.MarkAsProcessed(context.OperationId);
        return openResult;
    }
}
