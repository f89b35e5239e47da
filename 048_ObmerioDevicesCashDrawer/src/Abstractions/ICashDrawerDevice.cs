/*
 * Contract a cash drawer driver implements; every operation is asynchronous, takes an optional
 * cancellation token, and reports its outcome through a result object.
 */
using System.Threading;
using System.Threading.Tasks;
using Obmerio.Devices.CashDrawer.Models;

namespace Obmerio.Devices.CashDrawer.Abstractions;

public interface ICashDrawerDevice
{
    string Brand { get; }

    string Model { get; }

    ValueTask<CashDrawerOperationResult> ConnectAsync(CancellationToken cancellationToken = default);

    ValueTask<CashDrawerOperationResult> DisconnectAsync(CancellationToken cancellationToken = default);

    ValueTask<CashDrawerOperationResult> OpenAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Besides success and message, diagnostics carry the drawer's physical status and optional raw
    /// key-value data and vendor code.
    /// </summary>
    ValueTask<CashDrawerDiagnosticsResult> PullDiagnosticsAsync(CancellationToken cancellationToken = default);
}
