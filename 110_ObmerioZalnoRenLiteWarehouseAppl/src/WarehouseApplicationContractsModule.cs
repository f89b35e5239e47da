/*
 * Registers four manager types with Autofac, each under its own type, as IManagerLoader, and as an
 * IManagerLoader named after the type.
 */
using Autofac;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts;

public class WarehouseApplicationContractsModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // SingleInstance on one registration shares one object across all three services.
        // Resolving IEnumerable<IManagerLoader> yields all four, while a plain IManagerLoader
        // resolves to the last one registered.
        builder.RegisterType<WarehouseStatuManager>().As<IManagerLoader>().As<WarehouseStatuManager>().Named<IManagerLoader>(nameof(WarehouseStatuManager)).SingleInstance();
        builder.RegisterType<WarehouseTypeManager>().As<IManagerLoader>().As<WarehouseTypeManager>().Named<IManagerLoader>(nameof(WarehouseTypeManager)).SingleInstance();
        builder.RegisterType<StockDocumentTypeManager>().As<IManagerLoader>().As<StockDocumentTypeManager>().Named<IManagerLoader>(nameof(StockDocumentTypeManager)).SingleInstance();
        builder.RegisterType<StockDocumentStatuManager>().As<IManagerLoader>().As<StockDocumentStatuManager>().Named<IManagerLoader>(nameof(StockDocumentStatuManager)).SingleInstance();
    }
}
