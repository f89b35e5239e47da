/*
 * Registers the EF translation repository with Autofac under its generic, translation and service
 * interfaces and under a named list-repository key, with a new instance, and so a new context, for
 * each resolution.
 */
using Autofac;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Repositories;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore
{
    public class TranslationEntityFrameworkCoreModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<EfTranslationRepository>()
                .As<IRepository<TranslationEntity, Guid>>()
                .As<ITranslationRepository>()
                .As<ITranslationService>()
                .Named<IListBaseRepository>(nameof(EfTranslationRepository))
                .InstancePerDependency();
        }
    }
}
