/*
 * Registers with Autofac the supported-device manager behind its interface and the integration
 * service as its own type, each as one shared instance per container.
 */
namespace Obmerio.Devices.CustomerDisplay;

using Autofac;

using Services;

using Abstractions;

public class ObmerioDevicesCustomerDisplayModule : Module
{
    #region Base Overrides

    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<CustomerDisplaySupportedDeviceManager>().As<ICustomerDisplaySupportedDeviceManager>().SingleInstance();

        builder.RegisterType<CustomerDisplayIntegrationService>().AsSelf().SingleInstance();
    }

    #endregion
}
