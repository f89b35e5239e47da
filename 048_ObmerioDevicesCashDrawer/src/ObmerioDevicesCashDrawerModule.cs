/*
 * Registers the cash drawer services with Autofac, each as one shared instance per container.
 */
using Autofac;
using Obmerio.Devices.CashDrawer.Abstractions;
using Obmerio.Devices.CashDrawer.Services;

namespace Obmerio.Devices.CashDrawer;

public class ObmerioDevicesCashDrawerModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<CashDrawerSupportedDeviceManager>()
            .As<ICashDrawerSupportedDeviceManager>()
            .SingleInstance();

        // A single store means processed operation ids are kept for the container's lifetime and
        // shared by every integration service call.
        builder.RegisterType<InMemoryCashDrawerOperationStore>()
            .As<ICashDrawerOperationStore>()
            .SingleInstance();

        builder.RegisterType<CashDrawerIntegrationService>()
            .AsSelf()
            .SingleInstance();
    }
}
