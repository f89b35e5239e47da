/*
 * Autofac module that wires up the warehouse UI. It loads the shared product WPF module, registers
 * eight view models with the container, maps each view model type to the view that renders it, and
 * registers the same view models with HostManager under string names. The template and HostManager
 * calls run directly when Load runs, not through the container.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Product.Shared.Wpf;
using Obmerio.ZalnoRen.Lite.Warehouse.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Warehouse.Wpf.Views;
using Obmerio.Wpf.Abstractions.Helpers;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Wpf;

public class WarehouseWpfModule : Autofac.Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Pulls in the shared product WPF registrations, which include the namespace of the
        // product selector whose events the stock document views handle.
        builder.RegisterModule<ProductSharedWpfModule>();

        // InstancePerDependency returns a new instance on every resolve, so two open views never
        // get the same view model object.
        builder.RegisterType<AddWarehouseDefinitionViewModel>().InstancePerDependency();
        builder.RegisterType<EditWarehouseDefinitionViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfWarehouseDefinitionViewModel>().InstancePerDependency();

        builder.RegisterType<AddStockDocumentViewModel>().InstancePerDependency();
        builder.RegisterType<EditStockDocumentViewModel>().InstancePerDependency();
        builder.RegisterType<ListOfStockDocumentViewModel>().InstancePerDependency();

        builder.RegisterType<WarehouseStockBalanceViewModel>().InstancePerDependency();

        builder.RegisterType<WarehouseTransferHistoryViewModel>().InstancePerDependency();

        // Each pair links a view model type to its view. A new screen needs an entry here, a
        // container registration above and a name below.
        DataTemplateHelper.RegisterDataTemplatesInCode(
        [
            new(typeof(ListOfWarehouseDefinitionViewModel), typeof(ListOfWarehouseDefinition)),
            new(typeof(AddWarehouseDefinitionViewModel), typeof(AddWarehouseDefinition)),
            new(typeof(EditWarehouseDefinitionViewModel), typeof(EditWarehouseDefinition)),
            new(typeof(ListOfStockDocumentViewModel), typeof(ListOfStockDocument)),
            new(typeof(AddStockDocumentViewModel), typeof(AddStockDocument)),
            new(typeof(EditStockDocumentViewModel), typeof(EditStockDocument)),
            new(typeof(WarehouseStockBalanceViewModel), typeof(WarehouseStockBalance)),
            new(typeof(WarehouseTransferHistoryViewModel), typeof(WarehouseTransferHistory))
        ]);

        // Each key is spelled like the view class name, not the view model name.
        HostManager.RegisterViewModel("AddWarehouseDefinition", typeof(AddWarehouseDefinitionViewModel));
        HostManager.RegisterViewModel("EditWarehouseDefinition", typeof(EditWarehouseDefinitionViewModel));
        HostManager.RegisterViewModel("ListOfWarehouseDefinition", typeof(ListOfWarehouseDefinitionViewModel));
        HostManager.RegisterViewModel("AddStockDocument", typeof(AddStockDocumentViewModel));
        HostManager.RegisterViewModel("EditStockDocument", typeof(EditStockDocumentViewModel));
        HostManager.RegisterViewModel("ListOfStockDocument", typeof(ListOfStockDocumentViewModel));
        HostManager.RegisterViewModel("WarehouseStockBalance", typeof(WarehouseStockBalanceViewModel));
        HostManager.RegisterViewModel("WarehouseTransferHistory", typeof(WarehouseTransferHistoryViewModel));
    }
}
