/*
 * Rewrites deletions of soft-deletable entities into updates just before each save, in both the
 * sync and async paths. Each deleted entry is flipped to Modified and stamped with a deleted flag,
 * the local time and the current user.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace Obmerio.EntityFrameworkCore.Generic.SoftDelete
{
    /// <summary>
    /// Turns the deletion of an <see cref="ISoftDeletable"/> entity into an update that marks it deleted,
    /// so the row stays and ApplySoftDeleteFilter hides it.
    /// </summary>
    public sealed class SoftDeleteSaveChangesInterceptor : SaveChangesInterceptor
    {
        private readonly Func<string?> _currentUserProvider;

        public SoftDeleteSaveChangesInterceptor(Func<string?> currentUserProvider)
        {
            _currentUserProvider = currentUserProvider ?? throw new ArgumentNullException(nameof(currentUserProvider));
        }

        public override InterceptionResult<int> SavingChanges(DbContextEventData eventData, InterceptionResult<int> result)
        {
            ApplySoftDelete(eventData.Context);
            return base.SavingChanges(eventData, result);
        }

        public override ValueTask<InterceptionResult<int>> SavingChangesAsync(DbContextEventData eventData, InterceptionResult<int> result, CancellationToken cancellationToken = default)
        {
            ApplySoftDelete(eventData.Context);
            return base.SavingChangesAsync(eventData, result, cancellationToken);
        }

        private void ApplySoftDelete(DbContext? context)
        {
            if (context is null) return;

            // ToList snapshots the deleted entries before the loop changes their states.
            foreach (var entry in context.ChangeTracker.Entries<ISoftDeletable>().Where(e => e.State == EntityState.Deleted).ToList())
            {
                // As Modified, the entry is saved with an UPDATE instead of a DELETE, and that
                // update carries the fields set next.
                entry.State = EntityState.Modified;
                entry.Entity.IsDeleted = true;
                // Read per entry, so entries in one save may differ by a few ticks.
                entry.Entity.DeletedAt = DateTime.Now;
                entry.Entity.DeletedBy = _currentUserProvider();
            }
        }
    }
}
