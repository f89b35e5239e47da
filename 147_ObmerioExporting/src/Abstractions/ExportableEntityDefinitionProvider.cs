using Obmerio.Exporting.Abstractions;

namespace Obmerio.Exporting.Abstractions;

/// <summary>
/// Provider di default per <see cref="IExportableEntityDefinitionProvider"/>.
/// Risolve tutti gli <see cref="IExportableEntityDefinition"/> iniettati dal
/// container e realizza il catalogo via enumerazione + lookup Type-keyed.
/// </summary>
public sealed class ExportableEntityDefinitionProvider : IExportableEntityDefinitionProvider
{
    private readonly IReadOnlyList<IExportableEntityDefinition> _definitions;

    /// <summary>
    /// Costruisce il provider con il set di definizioni iniettato dal DI.
    /// </summary>
    /// <param name="definitions">Catalogo. Tipicamente <c>IEnumerable&lt;IExportableEntityDefinition&gt;</c> dal resolver Autofac: ogni consumer package registra le sue.</param>
    /// <exception cref="ArgumentNullException">Se <paramref name="definitions"/> e' null.</exception>
    public ExportableEntityDefinitionProvider(IEnumerable<IExportableEntityDefinition> definitions)
    {
        ArgumentNullException.ThrowIfNull(definitions);
        // The list is copied once here, so later changes to the source sequence are not reflected.
        this._definitions = definitions.ToList();
    }

    /// <inheritdoc />
    public IReadOnlyList<IExportableEntityDefinition> GetAll() => this._definitions;

    /// <inheritdoc />
    public IExportableEntityDefinition? GetByType(Type entityType)
    {
        ArgumentNullException.ThrowIfNull(entityType);
        // Matching uses exact type equality, so base types and interfaces don't match. If
        // duplicates exist, the first registered definition wins.
        return this._definitions.FirstOrDefault(d => d.EntityType == entityType);
    }
}
