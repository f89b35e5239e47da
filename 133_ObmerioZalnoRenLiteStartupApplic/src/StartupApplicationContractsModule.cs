/*
 * Registers one shared BusinessTypeManager in the container, resolvable as itself, as
 * IManagerLoader and by the name "BusinessTypeManager", so all three lookups return the same
 * instance.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Startup.Application.Contracts.Common;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Startup.Application.Contracts;

public class StartupApplicationContractsModule : Autofac.Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.Register(_ => new BusinessTypeManager())
            .As<IManagerLoader>()
            .As<BusinessTypeManager>()
            .Named<IManagerLoader>("BusinessTypeManager")
            .SingleInstance();
    }
}
