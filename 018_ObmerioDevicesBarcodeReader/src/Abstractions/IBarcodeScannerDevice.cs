/*
 * Defines the contract every scanner driver fulfils: connect and disconnect return a coded
 * operation result, reads return the scanned value with its symbology, and diagnostics return
 * key-value details.
 */
using Obmerio.Devices.BarcodeReader.Models;

namespace Obmerio.Devices.BarcodeReader.Abstractions;

public interface IBarcodeScannerDevice
{
    string Brand { get; }
    string Model { get; }

    ValueTask<BarcodeReaderOperationResult> ConnectAsync(CancellationToken cancellationToken = default);
    ValueTask<BarcodeReaderOperationResult> DisconnectAsync(CancellationToken cancellationToken = default);
    ValueTask<BarcodeScanResult> ReadAsync(CancellationToken cancellationToken = default);
    ValueTask<BarcodeReaderDiagnosticsResult> PullDiagnosticsAsync(CancellationToken cancellationToken = default);
}
