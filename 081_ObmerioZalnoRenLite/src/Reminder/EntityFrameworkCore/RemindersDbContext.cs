using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore;

/// <summary>
/// Holds the reminder set; the schema rules live in ConfigureReminder.
/// </summary>
public class RemindersDbContext(DbContextOptions options) : DbContext(options)
{
    public DbSet<ReminderEntity> Reminders { get; set; } = null!;

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        modelBuilder.ConfigureReminder();
    }
}
