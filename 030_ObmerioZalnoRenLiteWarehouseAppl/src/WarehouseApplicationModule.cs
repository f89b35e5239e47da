/*
 * Registers the warehouse application services in an Autofac container: it first loads the
 * contracts module, then maps each app service class to its interface.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.StockDocuments;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseStocks;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.StockDocuments;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.WarehouseDefinitions;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.WarehouseStocks;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application;

public class WarehouseApplicationModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Loading the contracts module here means registering this module alone also brings in its
        // registrations.
        builder.RegisterModule<WarehouseApplicationContractsModule>();

        // InstancePerDependency creates a new object on every resolve, so no service instance is
        // shared between consumers.
        builder.RegisterType<WarehouseDefinitionAppService>()
            .As<IWarehouseDefinitionAppService>()
            .InstancePerDependency();

        builder.RegisterType<StockDocumentAppService>()
            .As<IStockDocumentAppService>()
            .InstancePerDependency();

        builder.RegisterType<WarehouseStockAppService>()
            .As<IWarehouseStockAppService>()
            .InstancePerDependency();
    }
}
