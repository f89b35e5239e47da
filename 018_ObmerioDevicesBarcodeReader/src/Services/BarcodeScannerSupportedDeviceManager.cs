/*
 * In-memory, append-only registry of supported brand entries.
 */
using Obmerio.Devices.BarcodeReader.Abstractions;

namespace Obmerio.Devices.BarcodeReader.Services;

public sealed class BarcodeScannerSupportedDeviceManager : IBarcodeScannerSupportedDeviceManager
{
    private readonly List<BarcodeReaderBrandItem> _devices = [];

    /// <summary>
    /// Exposes the live list, so later registrations appear through it.
    /// </summary>
    public IReadOnlyList<BarcodeReaderBrandItem> SupportedDevices => _devices;

    public void Register(BarcodeReaderBrandItem item)
    {
        ArgumentNullException.ThrowIfNull(item);
        // Duplicates are kept, because no check is made before adding.
        _devices.Add(item);
    }
}
