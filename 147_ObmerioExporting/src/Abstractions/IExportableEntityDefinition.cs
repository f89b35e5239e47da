namespace Obmerio.Exporting.Abstractions;

/// <summary>
/// Definisce come un'entità può essere esportata.
/// Registrata via Autofac, recuperata dal catalogo
/// <see cref="IExportableEntityDefinitionProvider"/> al momento dell'invocazione export.
/// </summary>
/// <remarks>
/// I runner consumano la lista <see cref="Fields"/>
/// e risolvono il valore via reflection sulla property sorgente, opzionalmente
/// formattando con il <see cref="ExportFieldDefinition.Formatter"/> registrato.
/// </remarks>
public interface IExportableEntityDefinition
{
    /// <summary>
    /// Nome stabile dell'entità esportabile.
    /// </summary>
    string EntityName { get; }

    /// <summary>
    /// Tipo .NET dell'entità che l'export recupererà come items da scrivere.
    /// </summary>
    Type EntityType { get; }

    /// <summary>
    /// Lista ordinata dei fields da esportare.
    /// I runner rispettano l'ordine dichiarato — colonna i-sima del file
    /// corrisponde a <c>Fields[i]</c>.
    /// </summary>
    IReadOnlyList<ExportFieldDefinition> Fields { get; }
}
