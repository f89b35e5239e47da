/*
 * Registers the settings factory and the device factory with Autofac, each as one shared instance
 * resolved by its own concrete type.
 */
using Autofac;
using Obmerio.Devices.Generic.CashDrawer.Services;

namespace Obmerio.Devices.Generic.CashDrawer;

public class ObmerioDevicesGenericCashDrawerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<GenericCashDrawerSettingsFactory>().SingleInstance().AsSelf();
        builder.RegisterType<GenericCashDrawerDeviceFactory>().SingleInstance().AsSelf();
    }
}
