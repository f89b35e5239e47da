/*
 * Registers the product data-access types with Autofac. Most repositories are exposed under their
 * entity-specific interface plus the shared generic contracts, so callers can resolve them by
 * specific type or through the IListBaseRepository or IGenericPropertyService registrations,
 * optionally by name. Every registration here is per dependency, so each resolution gets a new
 * instance.
 */
using Autofac;
using Obmerio.Abstractions.Data;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Repositories;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;

public class ProductEntityFrameworkCoreModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // The class name is the key, so a caller can pick this repository out of the several named
        // IListBaseRepository registrations.
        builder.RegisterType<EfProductBrandRepository>()
            .As<IRepository<Domain.Entities.ProductBrandEntity, Guid>>()
            .As<IListBaseRepository>()
            .As<IProductBrandRepository>()
            .Named<IListBaseRepository>(nameof(EfProductBrandRepository))
            .InstancePerDependency();

        builder.RegisterType<EfProductGroupRepository>()
            .As<IRepository<Domain.Entities.ProductGroupEntity, Guid>>()
            .As<IListBaseRepository>()
            .As<IProductGroupRepository>()
            .Named<IListBaseRepository>(nameof(EfProductGroupRepository))
            .InstancePerDependency();

        builder.RegisterType<EfProductRepository>()
            .As<IRepository<Domain.Entities.ProductEntity, Guid>>()
            .As<IListBaseRepository>()
            .As<IProductRepository>()
            .Named<IListBaseRepository>(nameof(EfProductRepository))
            .InstancePerDependency();

        // Registered only under its own interface, so it is not among the IListBaseRepository
        // registrations.
        builder.RegisterType<EfProductTransactionRepository>()
            .As<IProductTransactionRepository>()
            .InstancePerDependency();

        // AsSelf lets callers resolve the concrete class directly. In this module, this is the
        // only type registered as IGenericPropertyService.
        builder.RegisterType<EfProductPropertyRepository>().AsSelf()
            .As<IRepository<Domain.Entities.ProductPropertyEntity, Guid>>()
            .As<IListBaseRepository>()
            .As<IProductPropertyRepository>()
            .As<Obmerio.Core.Common.IGenericPropertyService>()
            .Named<Obmerio.Core.Common.IGenericPropertyService>(nameof(EfProductPropertyRepository))
            .InstancePerDependency();

        // The seed service is keyed by its class name so it can be resolved by name.
        builder.RegisterType<ProductSeedService>()
            .As<IModuleSeedService>()
            .Named<IModuleSeedService>(nameof(ProductSeedService))
            .InstancePerDependency();

    }
}
