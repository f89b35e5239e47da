/*
 * Registers one shared GenericCustomerDisplayDevice with Autofac, which can be resolved both as
 * ICustomerDisplayDevice and as its own type.
 */
using Autofac;
using Obmerio.Devices.CustomerDisplay.Abstractions;
using Obmerio.Devices.Generic.CustomerDisplay.Services;
using Obmerio.Devices.Generic.CustomerDisplay.Settings;

namespace Obmerio.Devices.Generic.CustomerDisplay;

/// <summary>
/// Generic Customer Display Device için Autofac modülü.
/// </summary>
public class ObmerioDevicesGenericCustomerDisplayModule:Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder
            .Register(ctx =>
            {
                // If no IOptions of the settings is registered, a default settings object is used,
                // so PortName stays empty and connecting fails with NoPortName.
                var options=ctx.ResolveOptional<Microsoft.Extensions.Options.IOptions<GenericCustomerDisplaySettings>>()
                               ??Microsoft.Extensions.Options.Options.Create(new GenericCustomerDisplaySettings());

                return new GenericCustomerDisplayDevice(options);
            })
            .As<ICustomerDisplayDevice>()
            .As<GenericCustomerDisplayDevice>()
            .SingleInstance();
    }
}
