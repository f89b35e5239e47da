/*
 * Modes a CRUD view opens in, numbered from Add 0 to View 3.
 */
namespace Obmerio.Core.Common;

public enum CrudViewMode
{
    Add = 0,
    Edit = 1,
    Copy = 2,
    View = 3,
}
