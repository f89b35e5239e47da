/*
 * Wires this contracts assembly's services into Autofac.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.Identity.Application.Contracts;
public class IdentityApplicationContractsModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // One singleton is exposed as IManagerLoader, as itself and as an IManagerLoader named
        // after its class.
        builder.RegisterType<UserStatuManager>().As<Core.Common.IManagerLoader>().As<UserStatuManager>().Named<Core.Common.IManagerLoader>(nameof(UserStatuManager))
             .SingleInstance();
    }
}
