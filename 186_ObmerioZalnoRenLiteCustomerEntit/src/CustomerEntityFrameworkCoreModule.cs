/*
 * Wires the Customer module's Entity Framework Core data access into Autofac: five repositories
 * and one seed service are registered when the module loads. Each repository can be resolved as
 * its concrete type, as the generic IRepository keyed by Guid for its entity, as
 * IListBaseRepository, and as its customer-specific interface. Each repository also gets a named
 * registration. InstancePerDependency means every resolution builds a new object, so no repository
 * instance is shared between consumers.
 */
using System;
using Autofac;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Repositories;
using Obmerio.Abstractions.Data;
using Obmerio.Core.Common;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;

/// <summary>
/// Autofac calls Load once, when this module is passed to a ContainerBuilder, for example through
/// RegisterModule.
/// </summary>
public class CustomerEntityFrameworkCoreModule : Module
{
    /// <summary>
    /// All five repositories expose the unnamed IListBaseRepository service. Resolving an
    /// IEnumerable of it yields all five, while a single resolution yields the last one registered,
    /// by Autofac's default.
    /// </summary>
    protected override void Load(ContainerBuilder builder)
    {
        // The name matches the class name, so callers can pick one IListBaseRepository by string,
        // for example "EfCustomerGroupRepository".
        builder.RegisterType<EfCustomerGroupRepository>()
            .AsSelf()
            .As<IRepository<CustomerGroupEntity, Guid>>()
            .As<IListBaseRepository>()
            .As<ICustomerGroupRepository>()
            .Named<IListBaseRepository>("EfCustomerGroupRepository")
            .InstancePerDependency();

        builder.RegisterType<EfCustomerRepository>()
            .AsSelf()
            .As<IRepository<CustomerEntity, Guid>>()
            .As<IListBaseRepository>()
            .As<ICustomerRepository>()
            .Named<IListBaseRepository>("EfCustomerRepository")
            .InstancePerDependency();

        builder.RegisterType<EfCustomerTransactionRepository>()
            .AsSelf()
            .As<IRepository<CustomerTransactionEntity, Guid>>()
            .As<IListBaseRepository>()
            .As<ICustomerTransactionRepository>()
            .Named<IListBaseRepository>("EfCustomerTransactionRepository")
            .InstancePerDependency();

        builder.RegisterType<EfCustomerActivityRepository>()
            .AsSelf()
            .As<IRepository<CustomerActivityEntity, Guid>>()
            .As<IListBaseRepository>()
            .As<ICustomerActivityRepository>()
            .Named<IListBaseRepository>("EfCustomerActivityRepository")
            .InstancePerDependency();

        // Unlike the other four, this repository's named registration is keyed to
        // IGenericPropertyService rather than IListBaseRepository.
        builder.RegisterType<EfCustomerPropertyRepository>()
            .AsSelf()
            .As<IRepository<CustomerPropertyEntity, Guid>>()
            .As<IListBaseRepository>()
            .As<ICustomerPropertyRepository>()
            .Named<IGenericPropertyService>("EfCustomerPropertyRepository")
            .InstancePerDependency();

        // The seed service is exposed only through IModuleSeedService, unnamed and under the name
        // "CustomerSeedService", and is not registered as itself.
        builder.RegisterType<CustomerSeedService>()
            .As<IModuleSeedService>()
            .Named<IModuleSeedService>("CustomerSeedService")
            .InstancePerDependency();
    }
}
