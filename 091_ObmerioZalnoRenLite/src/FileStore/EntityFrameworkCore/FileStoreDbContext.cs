/*
 * Entity Framework Core context over files and file groups; its mapping comes from the shared
 * ConfigureFileStore extension, run after the base model setup.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore;
public class FileStoreDbContext : DbContext
{
    public DbSet<FileEntity> Files { get; set; }
    public DbSet<FileGroupEntity> FileGroups { get; set; }
   
    /// <summary>
    /// Accepts non-generic options, so the typed options from the factory are accepted.
    /// </summary>
    public FileStoreDbContext(DbContextOptions options)
        : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        modelBuilder.ConfigureFileStore();
    }
}
