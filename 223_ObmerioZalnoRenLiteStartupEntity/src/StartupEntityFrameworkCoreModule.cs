/*
 * Registers the Entity Framework Core startup repositories with Autofac as container-wide
 * singletons when this module is loaded into a ContainerBuilder.
 */
using Autofac;

namespace Obmerio.ZalnoRen.Lite.Startup.EntityFrameworkCore
{
    public class StartupEntityFrameworkCoreModule : Autofac.Module
    {
        protected override void Load(Autofac.ContainerBuilder builder)
        {
            builder.RegisterType<Obmerio.ZalnoRen.Lite.Startup.EntityFrameworkCore.Repositories.EfPackageInstallationHistory>().As<Obmerio.ZalnoRen.Lite.Core.Services.IPackageInstallationHistory>().SingleInstance();
            // One registration exposes three services, so resolving the concrete type,
            // IStartupRepository or the IExecuteAsync named "EfStartupRepository" yields the same
            // shared instance; the factory ignores the component context.
            builder.Register<Obmerio.ZalnoRen.Lite.Startup.EntityFrameworkCore.Repositories.EfStartupRepository>((Autofac.IComponentContext _) => {
                return new Obmerio.ZalnoRen.Lite.Startup.EntityFrameworkCore.Repositories.EfStartupRepository();
            }).AsSelf().As<Obmerio.ZalnoRen.Lite.Startup.Domain.Repositories.IStartupRepository>().Named<Obmerio.Core.Common.IExecuteAsync>("EfStartupRepository").SingleInstance();
        }
    }
}
