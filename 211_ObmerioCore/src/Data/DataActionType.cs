namespace Obmerio.Core.Data;
/// <summary>
/// The kinds of data change reported through DataActionEventArgs.
/// </summary>
public enum DataActionType
{
    Add, Copy, Edit, Remove
}
