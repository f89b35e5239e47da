/*
 * Declares the contract for a customer display: four read-only properties describing the device,
 * connection control, and content operations. Each operation is asynchronous, returns a ValueTask
 * of an operation result and accepts an optional cancellation token. Diagnostics come back as a
 * separate result type.
 */
using Obmerio.Devices.CustomerDisplay.Models;

namespace Obmerio.Devices.CustomerDisplay.Abstractions;

/// <summary>
/// Abstraction over any customer-facing display device that shows basket items,
/// payment summaries, and arbitrary text lines.
/// </summary>
public interface ICustomerDisplayDevice
{
    string Brand { get; }
    string Model { get; }
    int LineCount { get; }
    int LineWidth { get; }

    /// <summary>
    /// Connect and disconnect are declared independently of the content operations. The contract
    /// itself imposes no call order, so each implementation decides what writes do before
    /// connecting.
    /// </summary>
    ValueTask<CustomerDisplayOperationResult> ConnectAsync(CancellationToken cancellationToken = default);
    ValueTask<CustomerDisplayOperationResult> DisconnectAsync(CancellationToken cancellationToken = default);

    ValueTask<CustomerDisplayOperationResult> ClearAsync(CancellationToken cancellationToken = default);

    ValueTask<CustomerDisplayOperationResult> WriteAsync(
        IEnumerable<CustomerDisplayLine> lines,
        CancellationToken cancellationToken = default);

    ValueTask<CustomerDisplayOperationResult> ShowBasketItemAsync(
        CustomerDisplayBasketItem item,
        CancellationToken cancellationToken = default);

    ValueTask<CustomerDisplayOperationResult> ShowPaymentSummaryAsync(
        CustomerDisplayPaymentSummary summary,
        CancellationToken cancellationToken = default);

    ValueTask<CustomerDisplayOperationResult> ShowWelcomeAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Unlike every other operation here, this returns a diagnostics result rather than an
    /// operation result.
    /// </summary>
    ValueTask<CustomerDisplayDiagnosticsResult> PullDiagnosticsAsync(CancellationToken cancellationToken = default);
}
