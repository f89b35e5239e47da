using System.Collections.Generic;

namespace Obmerio.Importing.Entities;

public interface IEntityTypeRegistry
{
    /// <summary>
    /// Returns the known entity types as a read-only list.
    /// </summary>
    IReadOnlyList<EntityTypeInfo> GetEntities();
}
