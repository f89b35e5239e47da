/*
 * Maps the identity entities: shared defaults, a required status of at most 20 characters, unique
 * user names, one permission name per user, and permissions removed along with their user.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore;

public static class ZalnoRenDbContextModelBuilderExtensions
{
    public static void ConfigureIdentity(
        this ModelBuilder builder
        )
    {
        builder.Entity<UserEntity>(b =>
        {
            b.Defaults<UserEntity, Guid>();
            
            b.Property(p => p.UserStatu)
                .IsRequired()
                .HasMaxLength(20);
            
            // The database rejects a second user with the same name.
            b.HasIndex(p => new { p.UserName })
                .IsUnique();

            
        });
        builder.Entity<UserPermissionEntity>(b =>
        {
            b.Defaults<UserPermissionEntity, Guid>();

            b.HasIndex(p => new { p.UserId, p.Name })
                .IsUnique();
            // With cascade, deleting a user also deletes its permission rows in the database.
            b.HasOne<UserEntity>(p => p.User)
                .WithMany(u => u.UserPermissions)
                .HasForeignKey(p => p.UserId)
                .OnDelete(DeleteBehavior.Cascade);
        });
    }
}
