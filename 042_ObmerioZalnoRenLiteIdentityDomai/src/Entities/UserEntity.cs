/*
 * Maps one row of the Users table; the MaxLength limits are data-annotation metadata that
 * validation or schema generation can read.
 */
using Obmerio.ZalnoRen.Lite.Domain.Shared;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;

[Table("Users")]
public class UserEntity : ZalnoRenEntity
{
    [MaxLength(50)]
    public string? UserName { get; set; }

    [MaxLength(20)]
    public string? Password { get; set; }

    [MaxLength(100)]
    public string? FullName { get; set; }
    public byte[]? UserPicture { get; set; }

    public DateTime? LastLoginDate { get; set; }

    [MaxLength(20)]
    public string? UserStatu { get; set; }
    /// <summary>
    /// Starts as an empty list, so callers can add permissions without a null check.
    /// </summary>
    public ICollection<UserPermissionEntity> UserPermissions { get; set; } = new List<UserPermissionEntity>();
}
