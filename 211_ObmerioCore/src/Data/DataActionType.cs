namespace Obmerio.Core.Data;
/// <summary>
/// The kinds of data change reported through DataActionEventArgs.
/// </summary>
public enum DataActionType
{
    Add, Copy, Edit, Remove,
    // Other names the raisers and listeners use for the same actions.
    Added = Add, Update = Edit, Updated = Edit, Delete = Remove, Deleted = Remove
}
