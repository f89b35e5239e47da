/*
 * Registry contract that lists supported scanner brands and accepts new entries.
 */
namespace Obmerio.Devices.BarcodeReader.Abstractions;

public interface IBarcodeScannerSupportedDeviceManager
{
    IReadOnlyList<BarcodeReaderBrandItem> SupportedDevices { get; }
    void Register(BarcodeReaderBrandItem item);
}
