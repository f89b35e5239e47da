using Autofac;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductBrands;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductGroups;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductTransactions;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.Application.ProductBrands;
using Obmerio.ZalnoRen.Lite.Product.Application.ProductGroups;
using Obmerio.ZalnoRen.Lite.Product.Application.ProductTransactions;
using Obmerio.ZalnoRen.Lite.Product.Application.Products;

namespace Obmerio.ZalnoRen.Lite.Product.Application;

/// <summary>
/// Autofac module for registering Product Application services.
/// This module wires up service implementations with their interfaces.
/// All Application Contracts are automatically registered via ProductApplicationContractsModule.
/// </summary>
public class ProductApplicationModule : Module
{
    /// <summary>
    /// Registers Application services and their dependencies with the Autofac container.
    /// Also registers the Application Contracts module.
    /// </summary>
    /// <param name="builder">The Autofac container builder</param>
    protected override void Load(ContainerBuilder builder)
    {
        // Register Application Contracts module (wires all Contracts/Dtos/Inputs)
        builder.RegisterModule<ProductApplicationContractsModule>();

        // Product Application Services

        // Application services registered as InstancePerDependency (transient)
        // This ensures a new instance is created each time the service is requested
        builder.RegisterType<ProductAppService>()
            .As<IProductAppService>()
            .InstancePerDependency();

        // Each app service resolves through its interface only, so callers asking for the concrete
        // class get no registration.
        builder.RegisterType<ProductGroupAppService>()
            .As<IProductGroupAppService>()
            .InstancePerDependency();

        builder.RegisterType<ProductBrandAppService>()
            .As<IProductBrandAppService>()
            .InstancePerDependency();

        // Transaction service is transient like the others; it holds only its repository, so a
        // fresh instance per request costs little.
        builder.RegisterType<ProductTransactionAppService>()
            .As<IProductTransactionAppService>()
            .InstancePerDependency();

        // Property service is listed last, but Autofac registration order does not matter here
        // since each interface maps to one type.
        builder.RegisterType<ProductPropertyAppService>()
            .As<IProductPropertyAppService>()
            .InstancePerDependency();
    }
}
