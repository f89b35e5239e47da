/*
 * Autofac module that registers the updater services as singletons. Each is registered only when
 * its interface is not already registered, so a host can supply its own implementation.
 */
using Autofac;
using Microsoft.Extensions.Logging;

namespace Obmerio.Updater;

public class ObmerioUpdaterModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<AssemblyAppVersionProvider>()
            .As<IAppVersionProvider>()
            .SingleInstance()
            .IfNotRegistered(typeof(IAppVersionProvider));

        builder.RegisterType<UpdateService>()
            .As<IUpdateService>()
            .SingleInstance()
            .IfNotRegistered(typeof(IUpdateService));

        builder.RegisterType<UpdateManifestClient>()
            .As<IUpdateManifestClient>()
            .SingleInstance()
            .IfNotRegistered(typeof(IUpdateManifestClient));

        builder.RegisterType<ZipPatchApplier>()
            .As<IPatchApplier>()
            .SingleInstance()
            .IfNotRegistered(typeof(IPatchApplier));

        // Each resolution creates a new HttpClient, unless another HttpClient registration already
        // exists.
        builder.Register(_ => new HttpClient())
            .IfNotRegistered(typeof(HttpClient))
            .InstancePerDependency();

        // Has no IfNotRegistered guard and is per dependency, so each resolve builds a new
        // orchestrator and resolves HttpClient anew.
        builder.Register(ctx =>
                new UpdateInstallOrchestrator(
                    ctx.Resolve<HttpClient>(),
                    ctx.Resolve<ILogger<UpdateInstallOrchestrator>>()))
            .InstancePerDependency();
    }
}
