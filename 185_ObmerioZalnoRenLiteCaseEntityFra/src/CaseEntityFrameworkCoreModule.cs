/*
 * Registers the Entity Framework Core case repositories and the case seed service with an Autofac
 * container. Each repository is exposed under its generic IRepository contract keyed by Guid, its
 * own repository interface, and a named IListBaseRepository entry, so it can be resolved by type
 * or by that string. InstancePerDependency gives every resolution a new instance.
 */
using System;
using Autofac;
using Obmerio.Abstractions.Data;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Repositories;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;

public class CaseEntityFrameworkCoreModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterType<EfCaseDefinitionRepository>()
            .As<IRepository<CaseDefinitionEntity, Guid>>()
            .As<ICaseDefinitionRepository>()
            .Named<IListBaseRepository>("EfCaseDefinitionRepository")
            .InstancePerDependency();

        builder.RegisterType<EfCaseTransactionGroupRepository>()
            .As<IRepository<CaseTransactionGroupEntity, Guid>>()
            .As<ICaseTransactionGroupRepository>()
            .Named<IListBaseRepository>("EfCaseTransactionGroupRepository")
            .InstancePerDependency();

        builder.RegisterType<EfCaseTransactionRepository>()
            .As<IRepository<CaseTransactionEntity, Guid>>()
            .As<ICaseTransactionRepository>()
            .Named<IListBaseRepository>("EfCaseTransactionRepository")
            .InstancePerDependency();

        // The seed service is registered both unnamed and under a name, so it can be resolved with
        // other IModuleSeedService registrations or picked by its key.
        builder.RegisterType<CaseSeedService>()
            .As<IModuleSeedService>()
            .Named<IModuleSeedService>("CaseSeedService")
            .InstancePerDependency();
    }
}
