/*
 * EF Core context over the user and permission tables, with all model mapping delegated to
 * ConfigureIdentity.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore;

public class IdentityDbContext : DbContext
{
    public DbSet<UserEntity> Users { get; set; }
    public DbSet<UserPermissionEntity> UserPermissions { get; set; }
    

    public IdentityDbContext(DbContextOptions options)
        : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);

        // Runs after the base call so the identity rules are applied last.
        modelBuilder.ConfigureIdentity();
    }
}
