/*
 * Registers the six Entity Framework Core installment repositories with Autofac. Each concrete
 * class is exposed three ways: as the generic IRepository for its entity with a Guid key, as its
 * own repository interface, and as a named IListBaseRepository. InstancePerDependency gives every
 * resolution a new repository instance, so consumers never share one.
 */
using System;
using Autofac;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.Repositories;

namespace Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore
{
    public class InstallmentEntityFrameworkCoreModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // All six registrations provide the same IListBaseRepository service, so the name
            // (here the class name) is what tells them apart; resolving IListBaseRepository by
            // name returns exactly one repository, and names must stay unique.
            builder.RegisterType<EfInstallmentRuleRepository>()
                .As<IRepository<InstallmentRuleEntity, Guid>>()
                .As<IInstallmentRuleRepository>()
                .Named<IListBaseRepository>("EfInstallmentRuleRepository")
                .InstancePerDependency();

            builder.RegisterType<EfInstallmentRuleOptionRepository>()
                .As<IRepository<InstallmentRuleOptionEntity, Guid>>()
                .As<IInstallmentRuleOptionRepository>()
                .Named<IListBaseRepository>("EfInstallmentRuleOptionRepository")
                .InstancePerDependency();

            builder.RegisterType<EfInstallmentPlanRepository>()
                .As<IRepository<InstallmentPlanEntity, Guid>>()
                .As<IInstallmentPlanRepository>()
                .Named<IListBaseRepository>("EfInstallmentPlanRepository")
                .InstancePerDependency();

            builder.RegisterType<EfInstallmentPromissoryNoteParametersRepository>()
                .As<IRepository<InstallmentPromissoryNoteParametersEntity, Guid>>()
                .As<IInstallmentPromissoryNoteParametersRepository>()
                .Named<IListBaseRepository>("EfInstallmentPromissoryNoteParametersRepository")
                .InstancePerDependency();

            builder.RegisterType<EfInstallmentRepository>()
                .As<IRepository<InstallmentEntity, Guid>>()
                .As<IInstallmentRepository>()
                .Named<IListBaseRepository>("EfInstallmentRepository")
                .InstancePerDependency();

            builder.RegisterType<EfInstallmentCaseTransactionRepository>()
                .As<IRepository<InstallmentCaseTransactionEntity, Guid>>()
                .As<IInstallmentCaseTransactionRepository>()
                .Named<IListBaseRepository>("EfInstallmentCaseTransactionRepository")
                .InstancePerDependency();
        }
    }
}
