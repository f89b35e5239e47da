/*
 * Lists the four data actions; Add, being first, is the default.
 */
namespace Obmerio.Core.Data
{
    public enum DataActionType
    {
        Add,
        Copy,
        Edit,
        Remove
    }
}
