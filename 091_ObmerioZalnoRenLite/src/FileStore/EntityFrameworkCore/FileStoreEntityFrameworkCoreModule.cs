/*
 * Autofac module that registers the file and file-group repositories and the file store seed
 * service. Each repository is exposed three ways: the generic repository, its own interface, and
 * an IListBaseRepository keyed by its class name.
 */
using Autofac;
using Obmerio.Abstractions.Data;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Repositories;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore;
public class FileStoreEntityFrameworkCoreModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency means every resolution runs the constructor again, so each
        // repository instance opens its own new context.
        builder.RegisterType<EfFileRepository>()
            .As<IRepository<FileEntity, Guid>>()
            .As<IFileRepository>()
            .Named<IListBaseRepository>(nameof(EfFileRepository))
            .InstancePerDependency();
        builder.RegisterType<EfFileGroupRepository>()
            .As<IRepository<FileGroupEntity, Guid>>()
            .As<IFileGroupRepository>()
            .Named<IListBaseRepository>(nameof(EfFileGroupRepository))
            .InstancePerDependency();
        
        // The seed service is registered both named and unnamed, so it can be resolved alone or
        // along with every other IModuleSeedService.
        builder.RegisterType<FileStoreSeedService>()
            .Named<IModuleSeedService>(nameof(FileStoreSeedService))
            .As<IModuleSeedService>().InstancePerDependency();
    }
}
