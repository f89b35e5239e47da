/*
 * Autofac module that makes the container hand out an EfAnalyzesRepository wherever an
 * IAnalyzesRepository is requested.
 */
namespace Obmerio.ZalnoRen.Lite.Analyzes.EntityFrameworkCore;

using Autofac;
using Obmerio.ZalnoRen.Lite.Analyzes.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Analyzes.EntityFrameworkCore.Repositories;

public class AnalyzesEntityFrameworkCoreModule : Module
{
    /// <summary>
    /// InstancePerDependency gives each resolve its own repository instance, so no consumers share
    /// one.
    /// </summary>
    protected override void Load(ContainerBuilder builder) =>
        builder.RegisterType<EfAnalyzesRepository>()
               .As<IAnalyzesRepository>()
               .InstancePerDependency();
}
