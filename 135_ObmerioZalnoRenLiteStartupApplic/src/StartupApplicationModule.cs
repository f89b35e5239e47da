/*
 * Wires the startup application layer into an Autofac container, loading the contracts module's
 * registrations before binding the startup service.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Startup.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Startup.Application.Contracts.Startups;
using Obmerio.ZalnoRen.Lite.Startup.Application.Startups;

namespace Obmerio.ZalnoRen.Lite.Startup.Application
{
    public class StartupApplicationModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterModule<StartupApplicationContractsModule>();

            // Each resolution creates a fresh StartupAppService, so no instance is shared between
            // consumers.
            builder.RegisterType<StartupAppService>()
                .As<IStartupAppService>()
                .InstancePerDependency();
        }
    }
}
