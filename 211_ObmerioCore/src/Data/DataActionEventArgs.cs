/*
 * Carries a data change notification: entity name, action type and key, taken either directly or
 * from the entity's runtime type.
 */
namespace Obmerio.Core.Data;
public class DataActionEventArgs
    : EventArgs
{
    public DataActionType ActionType { get; set; }
    public object Id { get; set; }
    public string EntityName { get; set; }
    public DataActionEventArgs(string entityName, DataActionType actionType, object id)
    {
        EntityName = entityName;
        ActionType = actionType;
        Id = id;
    }
    public DataActionEventArgs(object entity, DataActionType actionType, object id)
    {
        EntityName = entity.GetType().Name;
        ActionType = actionType;
        Id = id;
    }
    /// <summary>
    /// Reads the key by reflection from a public property named Id; if there is no such property,
    /// the key stays null. A null entity throws.
    /// </summary>
    public DataActionEventArgs(object entity, DataActionType actionType)
    {
        EntityName = entity.GetType().Name;
        ActionType = actionType;
        var propDynamic = entity.GetType().GetProperty("Id");
        object idValue = propDynamic?.GetValue(entity);
        Id = idValue;
    }
}
