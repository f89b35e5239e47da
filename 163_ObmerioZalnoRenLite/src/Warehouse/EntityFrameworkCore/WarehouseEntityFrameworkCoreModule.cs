/*
 * Registers the warehouse repositories and the seed service with Autofac. Each repository is
 * exposed under its generic IRepository interface, its specific interface, and a named
 * IListBaseRepository keyed by the class name. Every registration is per dependency, so each
 * resolution builds a new instance. For repositories, that also means a new context created in the
 * constructor.
 */
using Autofac;

using Obmerio.Abstractions.Data;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore.Repositories;

namespace Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore
{
    public class WarehouseEntityFrameworkCoreModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<EfWarehouseDefinitionRepository>()
                .As<IRepository<WarehouseDefinitionEntity, System.Guid>>()
                .As<IWarehouseDefinitionRepository>()
                .Named<IListBaseRepository>(nameof(EfWarehouseDefinitionRepository)).InstancePerDependency();

            builder.RegisterType<EfStockDocumentRepository>()
                .As<IRepository<StockDocumentEntity, System.Guid>>()
                .As<IStockDocumentRepository>()
                .Named<IListBaseRepository>(nameof(EfStockDocumentRepository)).InstancePerDependency();

            builder.RegisterType<EfStockDocumentDetailRepository>()
                .As<IRepository<StockDocumentDetailEntity, System.Guid>>()
                .As<IStockDocumentDetailRepository>()
                .Named<IListBaseRepository>(nameof(EfStockDocumentDetailRepository)).InstancePerDependency();

            // Exposed both as IModuleSeedService and under its class name. It can be resolved
            // along with the other module seeders or picked out by name.
            builder.RegisterType<WarehouseSeedService>()
                .As<IModuleSeedService>()
                .Named<IModuleSeedService>(nameof(WarehouseSeedService)).InstancePerDependency();
        }
    }
}
