/*
 * Autofac module wiring the location persistence layer: the province and district repositories are
 * exposed under their generic IRepository contract, their domain interface and a named
 * IListBaseRepository, and the seed service under IModuleSeedService.
 */
using Autofac;
using Obmerio.Abstractions.Data;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using System;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.Location.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Location.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore;

public class LocationEntityFrameworkCoreModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // InstancePerDependency gives every resolution a new repository, and each repository's
        // constructor opens its own context.
        builder.RegisterType<EfProvinceRepository>()
            .As<IRepository<ProvinceEntity, Guid>>()
            .As<IProvinceRepository>()
            .Named<IListBaseRepository>(nameof(EfProvinceRepository))
            .InstancePerDependency();

        builder.RegisterType<EfDistrictRepository>()
            .As<IRepository<DistrictEntity, Guid>>()
            .As<IDistrictRepository>()
            .Named<IListBaseRepository>(nameof(EfDistrictRepository))
            .InstancePerDependency();

        // Registered twice, once unnamed and once by name.
        builder.RegisterType<LocationSeedService>()
            .As<IModuleSeedService>()
            .Named<IModuleSeedService>(nameof(LocationSeedService))
            .InstancePerDependency();
    }
}
