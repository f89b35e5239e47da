/*
 * Registers each status manager once as a shared single instance under three keys. Resolving a
 * list of IManagerLoader returns both managers. Resolving a single IManagerLoader returns the last
 * registered one, and ResolveNamed selects one by its class name.
 */
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Common;
using  Autofac;
using  Obmerio.Core;
using  Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Location.Application.Contracts;

public class LocationApplicationContractsModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<ProvinceStatuManager>().As<IManagerLoader>().As<ProvinceStatuManager>().Named<IManagerLoader>(nameof(ProvinceStatuManager)).SingleInstance();
        builder.RegisterType<DistrictStatuManager>().As<IManagerLoader>().As<DistrictStatuManager>().Named<IManagerLoader>(nameof(DistrictStatuManager)).SingleInstance();
    }
}
