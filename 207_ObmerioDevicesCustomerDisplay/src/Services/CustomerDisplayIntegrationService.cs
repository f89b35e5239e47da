/*
 * Wraps each display action in a connect, act, disconnect sequence on a device the caller passes
 * in. Every method connects first; if that fails, the connect result is returned as is and no
 * disconnect is attempted. After the action the device is disconnected, and the action's result is
 * returned whatever the disconnect reported. The service holds no state, so its single registered
 * instance can be used with any device.
 */
namespace Obmerio.Devices.CustomerDisplay.Services;

using Abstractions;
using Models;

public sealed class CustomerDisplayIntegrationService
{
    #region Public Methods

    public async ValueTask<CustomerDisplayOperationResult> WriteAsync(
        ICustomerDisplayDevice device,
        IEnumerable<CustomerDisplayLine> lines,
        CancellationToken cancellationToken = default)
    {
        // A null device or null lines throw ArgumentNullException before any device call is made.
        ArgumentNullException.ThrowIfNull(device);
        ArgumentNullException.ThrowIfNull(lines);

        CustomerDisplayOperationResult connectResult = await device.ConnectAsync(cancellationToken).ConfigureAwait(false);
        // Returning here skips the disconnect, since the connect step did not succeed.
        if (!connectResult.IsSuccess)
            return connectResult;

        CustomerDisplayOperationResult writeResult = await device.WriteAsync(lines, cancellationToken).ConfigureAwait(false);
        // The disconnect result is discarded, so a failed disconnect never replaces the write
        // outcome.
        await device.DisconnectAsync(cancellationToken).ConfigureAwait(false);

        return writeResult;
    }

    public async ValueTask<CustomerDisplayOperationResult> ShowBasketItemAsync(
        ICustomerDisplayDevice device,
        CustomerDisplayBasketItem item,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(device);
        ArgumentNullException.ThrowIfNull(item);

        CustomerDisplayOperationResult connectResult = await device.ConnectAsync(cancellationToken).ConfigureAwait(false);
        if (!connectResult.IsSuccess)
            return connectResult;

        // Same sequence as WriteAsync, with the basket item passed straight to the device.
        CustomerDisplayOperationResult result = await device.ShowBasketItemAsync(item, cancellationToken).ConfigureAwait(false);
        await device.DisconnectAsync(cancellationToken).ConfigureAwait(false);

        return result;
    }

    public async ValueTask<CustomerDisplayOperationResult> ShowPaymentSummaryAsync(
        ICustomerDisplayDevice device,
        CustomerDisplayPaymentSummary summary,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(device);
        ArgumentNullException.ThrowIfNull(summary);

        CustomerDisplayOperationResult connectResult = await device.ConnectAsync(cancellationToken).ConfigureAwait(false);
        if (!connectResult.IsSuccess)
            return connectResult;

        CustomerDisplayOperationResult result = await device.ShowPaymentSummaryAsync(summary, cancellationToken).ConfigureAwait(false);
        await device.DisconnectAsync(cancellationToken).ConfigureAwait(false);

        return result;
    }

    public async ValueTask<CustomerDisplayOperationResult> ResetToWelcomeAsync(
        ICustomerDisplayDevice device,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(device);

        CustomerDisplayOperationResult connectResult = await device.ConnectAsync(cancellationToken).ConfigureAwait(false);
        if (!connectResult.IsSuccess)
            return connectResult;

        CustomerDisplayOperationResult clearResult = await device.ClearAsync(cancellationToken).ConfigureAwait(false);
        // The welcome screen is only shown after a successful clear; a failed clear still
        // disconnects before its result is returned.
        if (!clearResult.IsSuccess)
        {
            await device.DisconnectAsync(cancellationToken).ConfigureAwait(false);
            return clearResult;
        }

        // Example: connect and clear succeed but the welcome fails, so the welcome failure is
        // returned after the disconnect.
        CustomerDisplayOperationResult welcomeResult = await device.ShowWelcomeAsync(cancellationToken).ConfigureAwait(false);
        await device.DisconnectAsync(cancellationToken).ConfigureAwait(false);

        return welcomeResult;
    }

    #endregion
}
