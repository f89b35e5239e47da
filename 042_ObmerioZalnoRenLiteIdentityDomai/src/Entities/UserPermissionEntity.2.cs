/*
 * Holds one named permission flag tied to a single user through UserId, with User navigating back
 * to that user.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;

public partial class UserPermissionEntity
{
    public Guid UserId { get; set; }

    public UserEntity? User { get; set; }

    [MaxLength(100)]
    public string? Name { get; set; }
    public bool IsAllowed { get; set; }
}
