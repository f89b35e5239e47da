namespace Obmerio.Exporting.Abstractions;

/// <summary>
/// Catalogo read-only delle definizioni export registrate.
/// Aggrega tutti gli <see cref="IExportableEntityDefinition"/> iniettati via DI
/// e ne offre lookup e enumerazione.
/// </summary>
public interface IExportableEntityDefinitionProvider
{
    /// <summary>
    /// Enumerazione di <b>tutte</b> le definizioni registrate, non filtrate.
    /// I consumer filtrano per <see cref="IExportableEntityDefinition.EntityName"/>
    /// o <see cref="IExportableEntityDefinition.EntityType"/>.
    /// </summary>
    IReadOnlyList<IExportableEntityDefinition> GetAll();

    /// <summary>
    /// Cerca la definizione per type .NET. Restituisce <c>null</c> se non registrata.
    /// </summary>
    /// <param name="entityType">Tipo .NET dell'entità cercata.</param>
    /// <returns>La definizione registrata per <paramref name="entityType"/> oppure <c>null</c> se non esiste.</returns>
    IExportableEntityDefinition? GetByType(Type entityType);
}
