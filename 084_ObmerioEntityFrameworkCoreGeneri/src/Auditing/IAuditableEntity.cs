/*
 * Timestamps and user names for an entity's creation and latest update.
 */
namespace Obmerio.EntityFrameworkCore.Generic.Auditing
{
    public interface IAuditableEntity
    {
        DateTime CreatedAt { get; set; }
        DateTime UpdatedAt { get; set; }

        string? CreatedBy { get; set; }
        string? UpdatedBy { get; set; }
    }
}
