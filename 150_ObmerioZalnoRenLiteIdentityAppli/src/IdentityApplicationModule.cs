/*
 * Autofac module that wires up the identity application layer: it pulls in the contracts module's
 * registrations, then binds the user and user-permission app services to their interfaces.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.UserPermissions;
using Obmerio.ZalnoRen.Lite.Identity.Application.Users;
using Obmerio.ZalnoRen.Lite.Identity.Application.UserPermissions;

namespace Obmerio.ZalnoRen.Lite.Identity.Application
{
    public class IdentityApplicationModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterModule<IdentityApplicationContractsModule>();
            // InstancePerDependency gives each resolving consumer its own new service instance, so
            // no service state is shared between consumers.
            builder.RegisterType<UserAppService>().As<IUserAppService>().InstancePerDependency();
            builder.RegisterType<UserPermissionAppService>().As<IUserPermissionAppService>().InstancePerDependency();
        }
    }
}
