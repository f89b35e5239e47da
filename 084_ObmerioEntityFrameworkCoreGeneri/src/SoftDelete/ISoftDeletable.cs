/*
 * Marks an entity as deleted, recording when and by whom.
 */
using System;

namespace Obmerio.EntityFrameworkCore.Generic.SoftDelete
{
    public interface ISoftDeletable
    {
        bool IsDeleted { get; set; }
        DateTime? DeletedAt { get; set; }
        string? DeletedBy { get; set; }
    }
}
