/*
 * Stamps creation and update fields on auditable entities just before each save, in both the
 * synchronous and the asynchronous path. Each save reads the clock and the user provider once, and
 * all touched entries in that save share those values.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace Obmerio.EntityFrameworkCore.Generic.Auditing
{
    /// <summary>
    /// Fills the audit fields of added and modified <see cref="IAuditableEntity"/> entries before they are saved.
    /// </summary>
    public sealed class AuditSaveChangesInterceptor : SaveChangesInterceptor
    {
        private readonly Func<string?> _currentUserProvider;

        public AuditSaveChangesInterceptor(Func<string?> currentUserProvider)
        {
            // The provider itself is required, though the user it returns may be null and is
            // stored as given.
            _currentUserProvider = currentUserProvider ?? throw new ArgumentNullException(nameof(currentUserProvider));
        }

        public override InterceptionResult<int> SavingChanges(DbContextEventData eventData, InterceptionResult<int> result)
        {
            ApplyAudit(eventData.Context);
            return base.SavingChanges(eventData, result);
        }

        public override ValueTask<InterceptionResult<int>> SavingChangesAsync(DbContextEventData eventData, InterceptionResult<int> result, CancellationToken cancellationToken = default)
        {
            ApplyAudit(eventData.Context);
            return base.SavingChangesAsync(eventData, result, cancellationToken);
        }

        private void ApplyAudit(DbContext? context)
        {
            // Without a context there is nothing to stamp, and the save goes ahead.
            if (context is null) return;

            // Local time is read once, so every entry in one save gets the same timestamp.
            var now = DateTime.Now;
            var user = _currentUserProvider();
            foreach (var entry in context.ChangeTracker.Entries<IAuditableEntity>())
            {
                if (entry.State == EntityState.Added)
                {
                    entry.Entity.CreatedAt = now;
                    entry.Entity.CreatedBy = user;
                }

                // Not an else: an added entry gets its Updated fields set equal to its Created
                // fields. Unchanged and deleted entries are left alone.
                if (entry.State is EntityState.Added or EntityState.Modified)
                {
                    entry.Entity.UpdatedAt = now;
                    entry.Entity.UpdatedBy = user;
                }
            }
        }
    }
}
