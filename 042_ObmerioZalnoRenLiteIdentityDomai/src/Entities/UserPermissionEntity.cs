using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.Identity.Domain.Entities
{
    /// <summary>
    /// The Table attribute fixes the table name, so renaming the class does not rename the mapped
    /// table.
    /// </summary>
    [Table("UserPermissions")]
    public partial class UserPermissionEntity : ZalnoRenEntity
    {
    }
}
