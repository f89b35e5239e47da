/*
 * Registers the adjustment module's EF Core repositories and its seed service with Autofac. The
 * adjustment and property repositories are each exposed under several service types and names, so
 * any of those keys resolves the same implementation. Every registration is per dependency, so
 * each resolve builds a new instance.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.Repositories;
using Obmerio.Abstractions.Data;

namespace Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore;

public class AdjustmentEntityFrameworkCoreModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // The adjustment repository can be resolved as itself, as the generic Guid-keyed
        // repository, as IListBaseRepository or as IAdjustmentRepository. It can also be resolved
        // by the name EfAdjustmentRepository.
        builder.RegisterType<EfAdjustmentRepository>()
               .AsSelf()
               .As<Obmerio.Core.Data.IRepository<Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities.AdjustmentEntity, System.Guid>>()
               .As<Obmerio.Core.Data.IListBaseRepository>()
               .As<IAdjustmentRepository>()
               .Named<IAdjustmentRepository>("EfAdjustmentRepository")
               .InstancePerDependency();

        // Both repositories register as IListBaseRepository, so resolving a collection yields
        // both, while a single resolve gets whichever registration came last.
        builder.RegisterType<EfAdjustmentPropertyRepository>()
               .AsSelf()
               .As<Obmerio.Core.Data.IRepository<Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities.AdjustmentPropertyEntity, System.Guid>>()
               .As<IAdjustmentPropertyRepository>()
               .As<Obmerio.Core.Data.IListBaseRepository>()
               .Named<Obmerio.Core.Common.IGenericPropertyService>("EfAdjustmentPropertyRepository")
               .Named<Obmerio.Core.Common.IGenericPropertyService>("AdjustmentPropertyDataService")
               .InstancePerDependency();

        builder.RegisterType<AdjustmentSeedService>()
                .As<IModuleSeedService>()
                .Named<IModuleSeedService>("AdjustmentSeedService")
                .InstancePerDependency();
    }
}
