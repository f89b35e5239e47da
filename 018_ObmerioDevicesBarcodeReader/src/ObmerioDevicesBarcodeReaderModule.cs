/*
 * Autofac module that wires the barcode reader services into the container.
 */
using Autofac;
using Obmerio.Devices.BarcodeReader.Abstractions;
using Obmerio.Devices.BarcodeReader.Services;

namespace Obmerio.Devices.BarcodeReader;

public class ObmerioDevicesBarcodeReaderModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // SingleInstance makes every resolver share one manager, so all registrations collect in
        // one list.
        builder.RegisterType<BarcodeScannerSupportedDeviceManager>()
               .As<IBarcodeScannerSupportedDeviceManager>()
               .SingleInstance();
    }
}
