/*
 * Autofac module that registers the settings factory and the device factory as shared single
 * instances, resolvable by their concrete types; devices are built per call through the device
 * factory.
 */
using Autofac;
using Obmerio.Devices.Generic.BarcodeReader.Services;

namespace Obmerio.Devices.Generic.BarcodeReader;

public class ObmerioDevicesGenericBarcodeReaderModule : Autofac.Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<GenericBarcodeReaderSettingsFactory>()
               .AsSelf()
               .SingleInstance();

        builder.RegisterType<GenericBarcodeReaderDeviceFactory>()
               .AsSelf()
               .SingleInstance();
    }
}
