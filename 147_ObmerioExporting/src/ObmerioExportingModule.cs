using Autofac;
using Obmerio.Exporting.Abstractions;
using Obmerio.Exporting.Runners;

namespace Obmerio.Exporting;

/// <summary>
/// Modulo Autofac del package <c>Obmerio.Exporting</c>.
/// Registra il provider delle definizioni export e il runner CSV.
/// </summary>
public class ObmerioExportingModule : Module
{
    /// <inheritdoc />
    protected override void Load(ContainerBuilder builder)
    {
        // Registered as a single instance, so the definitions are resolved once, on first use; any
        // definitions added after that are never seen by the provider.
        builder.Register(ctx =>
        {
            // If no definitions are registered, an empty list is used so the provider can still be
            // built.
            var definitions = ctx.IsRegistered<IEnumerable<IExportableEntityDefinition>>()
                ? ctx.Resolve<IEnumerable<IExportableEntityDefinition>>()
                : [];
            // Provider concreto, esposto solo tramite l'interfaccia.
            return new ExportableEntityDefinitionProvider(definitions);
        })
            .As<IExportableEntityDefinitionProvider>()
            .SingleInstance();

        // Runner CSV: stateless, registrato per dependency.
        builder.RegisterType<CsvExportRunner>()
            .AsSelf()
            .InstancePerDependency();
    }
}
