/*
 * Registers the bulk short message repositories with Autofac, each as instance-per-dependency, so
 * every resolution gets a new object. The batch and item repositories are exposed three ways: as
 * the generic repository, as their own interface, and as a named list-base repository.
 */
using Autofac;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Entities;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.DataServices;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.Repositories;
using IListBaseRepository = Obmerio.Core.Data.IListBaseRepository;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore;

public class BulkShortMessageEntityFrameworkCoreModule : Autofac.Module {
    protected override void Load(ContainerBuilder builder) {
        // The raw-SQL report repository is registered only under its own interface.
        builder.RegisterType<EfBulkShortMessageRepository>()
            .As<IBulkShortMessageRepository>()
            .InstancePerDependency();

        // The name key comes from nameof, so renaming the class changes the key that named lookups
        // must use.
        builder.RegisterType<EfBulkShortMessageBatchRepository>()
            .As<IRepository<BulkShortMessageBatchEntity, Guid>>()
            .As<IBulkShortMessageBatchRepository>()
            .Named<IListBaseRepository>(nameof(EfBulkShortMessageBatchRepository))
            .InstancePerDependency();

        builder.RegisterType<EfBulkShortMessageItemRepository>()
            .As<IRepository<BulkShortMessageItemEntity, Guid>>()
            .As<IBulkShortMessageItemRepository>()
            .Named<IListBaseRepository>(nameof(EfBulkShortMessageItemRepository))
            .InstancePerDependency();
    }
}
