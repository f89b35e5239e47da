/*
 * Configures the EF Core model for short message batches and their items: required columns, string
 * length limits, indexes, and the one-to-many link from batch to items.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore;

public static class ZalnoRenDbContextModelBuilderExtensions {

    public static void ConfigureBulkShortMessage(this ModelBuilder modelBuilder) {
        
        modelBuilder.Entity<BulkShortMessageBatchEntity>(b => {
            // Defaults applies the shared base setup for Guid-keyed entities before the property
            // rules that follow.
            b.Defaults<BulkShortMessageBatchEntity, Guid>();
            b.Property(x => x.BatchDate).IsRequired();
            b.Property(x => x.Channel).IsRequired().HasMaxLength(50);
            b.Property(x => x.MessageTemplate).HasMaxLength(1000);
            b.Property(x => x.TotalCount).IsRequired();
            b.Property(x => x.SuccessCount).IsRequired();
            b.Property(x => x.FailedCount).IsRequired();
            // Status is stored as a required string of at most 50 characters.
            b.Property(x => x.BatchStatu).IsRequired().HasMaxLength(50);
            b.Property(x => x.CreatedBy).HasMaxLength(100);
            
            // Indexing BatchDate supports filtering or sorting batches by date.
            b.HasIndex(x => x.BatchDate);
            
            // Items point to their batch through BulkShortMessageBatchId, and deleting a batch
            // cascades to delete its items.
            b.HasMany(x => x.Items)
                .WithOne(x => x.BulkShortMessageBatch)
                .HasForeignKey(x => x.BulkShortMessageBatchId)
                .OnDelete(DeleteBehavior.Cascade);
            
            
        });

        modelBuilder.Entity<BulkShortMessageItemEntity>(b => {
            b.Defaults<BulkShortMessageItemEntity,Guid>();
            b.Property(x => x.BulkShortMessageBatchId).IsRequired();
            b.Property(x => x.CustomerId).IsRequired();
            b.Property(x => x.CustomerName).HasMaxLength(200);
            b.Property(x => x.PhoneNumber).IsRequired().HasMaxLength(50);
            b.Property(x => x.PhoneNumberType).HasMaxLength(50);
            b.Property(x => x.MessageContent).HasMaxLength(1000);
            b.Property(x => x.ItemStatu).IsRequired().HasMaxLength(50);
            b.Property(x => x.Result).HasMaxLength(500);
            
            // The foreign-key index supports loading a batch's items, and the CustomerId index
            // supports lookups by customer.
            b.HasIndex(x => x.BulkShortMessageBatchId);
            b.HasIndex(x => x.CustomerId);
        });
    }
}
