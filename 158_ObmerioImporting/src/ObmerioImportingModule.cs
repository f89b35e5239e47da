/*
 * Registers the importing services with Autofac. The two registries and the upserter factory are
 * shared single instances. The CSV, Excel, JSON and XML runners and their logging decorators get a
 * new instance on every resolve.
 */
using Autofac;
using ClosedXML.Excel;
using Obmerio.Importing.Abstractions;
using Obmerio.Importing.Csv;
using Obmerio.Importing.Entities;
using Obmerio.Importing.Execution;
using Obmerio.Importing.Mapping;
using Obmerio.Importing.Runners;
using Obmerio.Core.Common;

namespace Obmerio.Importing;

/// <summary>
/// Registers importing services with Autofac.
/// </summary>
public class ObmerioImportingModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // Registration --------------------------------------

        builder.Register(ctx => new EntityTypeRegistry(ctx.Resolve<ITranslationSource>(), ctx.Resolve<IImportableEntityDefinitionProvider>(), ""))
            .As<IEntityTypeRegistry>()
            .SingleInstance();
        // Resolving IEnumerable gathers every EntityDbContextRegistration in the container into
        // this one registry.
        builder.Register(ctx => new EntityDbContextRegistry(
                ctx.Resolve<IEnumerable<EntityDbContextRegistration>>(),
                ctx.Resolve<ITranslationSource>()))
            .As<IEntityDbContextRegistry>()
            .SingleInstance();
        builder.RegisterType<EfCoreEntityUpserterFactory>().SingleInstance();
        // Each resolve creates a fresh runner with its own row processor. The logging decorators
        // receive the plain runner by concrete type.
        builder.RegisterType<CsvImportRunner>().InstancePerDependency();
        builder.RegisterType<CsvImportRunnerWithLogging>().InstancePerDependency();
        builder.RegisterType<ExcelImportRunner>().InstancePerDependency();
        builder.RegisterType<ExcelImportRunnerWithLogging>().InstancePerDependency();
        builder.RegisterType<JsonImportRunner>().InstancePerDependency();
        builder.RegisterType<JsonImportRunnerWithLogging>().InstancePerDependency();
        builder.RegisterType<XmlImportRunner>().InstancePerDependency();
        builder.RegisterType<XmlImportRunnerWithLogging>().InstancePerDependency();
    }
}
