using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore;

/// <summary>
/// Holds the note set; the schema rules live in ConfigureNote.
/// </summary>
public class NotesDbContext(DbContextOptions options) : DbContext(options)
{
    public DbSet<NoteEntity> Notes { get; set; } = null!;

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        modelBuilder.ConfigureNote();
    }
}
