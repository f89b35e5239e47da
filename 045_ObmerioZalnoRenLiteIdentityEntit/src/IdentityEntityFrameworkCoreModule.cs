/*
 * Autofac module that wires the identity data layer: each repository is exposed under its generic,
 * domain and named list interfaces, and the seed service under its interface and a name. Every
 * registration is per dependency, so each resolve builds a new instance.
 */
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Repositories;
using Obmerio.Abstractions.Data;
using Obmerio.Core.Data;
using Autofac;


namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore;


public class IdentityEntityFrameworkCoreModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // The name lets callers pick this repository as IListBaseRepository by its class name.
        builder
            .RegisterType<EfUserRepository>()
            .As<IRepository<UserEntity, Guid>>()
            .As<IUserRepository>()
            .Named<IListBaseRepository>(nameof(EfUserRepository))
            .InstancePerDependency();
        builder
            .RegisterType<EfUserPermissionRepository>()
            .As<IRepository<UserPermissionEntity, Guid>>()
            .As<IUserPermissionRepository>()
            .Named<IListBaseRepository>(nameof(EfUserPermissionRepository))
            .InstancePerDependency();
        builder
            .RegisterType<IdentitySeedService>()
            .As<IModuleSeedService>()
            .Named<IModuleSeedService>(nameof(IdentitySeedService))
            .InstancePerDependency();

    }
}
