using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Obmerio.Importing.Abstractions;

/// <summary>
/// Creiert, updatet oder deleted eine Entity in der DB.
/// </summary>
public interface IEntityUpserter
{
    /// <summary>
    /// Insert, Update, oder NoChange — je nachdem ob die Entity 
    /// in der DB existiert und welche Properties von welchem Typ die besitzt.
    /// </summary>
    /// <param name="entity">
    /// Entity zum persistieren.
    /// </param>
    /// <param name="key">
    /// Schlüssel werden aufgrund von Key-Attributen bestimmt.
    /// </param>
    /// <param name="mappedProperties">
    /// Struktur der Daten, die in die Entity gemappt wurden.
    /// Notwendig, um zu erkennen, welche Properties wirklich geändert wurden,
    /// um nicht <c>nur</c> aufgrund der Existenz einer Property im File einen DB-Save zu erzwingen.
    /// </param>
    /// <returns>
    /// UpsertResult.
    /// </returns>
    Task<UpsertResult> UpsertAsync(object entity, string key, IReadOnlyCollection<string> mappedProperties, CancellationToken cancellationToken);
    /// <summary>
    /// (optional) Löscht die Datenbank-Instanz der Entity.
    /// </summary>
    /// <param name="key">
    /// Schlüssel werden aufgrund von Key-Attributen bestimmt.
    /// </param>
    /// <returns>
    /// DeleteResult.
    /// </returns>
    Task<DeleteResult> DeleteAsync(string key, CancellationToken cancellationToken);
}
