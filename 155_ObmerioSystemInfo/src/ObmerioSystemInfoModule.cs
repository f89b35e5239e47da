/*
 * Autofac module registering SystemInfoProvider as a single shared ISystemInfoProvider, skipped
 * when that service already has a registration.
 */
using Autofac;

namespace Obmerio.SystemInfo;

public class ObmerioSystemInfoModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<SystemInfoProvider>()
            .As<ISystemInfoProvider>()
            .SingleInstance()
            .IfNotRegistered(typeof(ISystemInfoProvider));
    }
}
