/*
 * Adds the file store's entity mapping to a model builder. Both entities get the shared Guid-key
 * defaults, file group names are kept unique, and each file may point to one group.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore;

public static class ZalnoRenDbContextModelBuilderExtensions
{
    public static void ConfigureFileStore(this ModelBuilder builder)
    {
        builder.Entity<FileGroupEntity>(b =>
        {
            b.Defaults<FileGroupEntity, Guid>();
            // The database rejects a second group with an existing name.
            b.HasIndex(p => new { p.GroupName }).IsUnique();
        });
        builder.Entity<FileEntity>(b =>
        {
            b.Defaults<FileEntity, Guid>();
            // Deleting a group clears the link on its files instead of deleting them.
            b.HasOne(f => f.FileGroup)
                .WithMany(fg => fg.Files)
                .HasForeignKey(f => f.FileGroupId)
                .OnDelete(DeleteBehavior.SetNull);
        });
    }
}
