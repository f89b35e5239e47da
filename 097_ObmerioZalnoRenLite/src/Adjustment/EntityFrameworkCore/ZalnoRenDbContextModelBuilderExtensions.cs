/*
 * Configures the EF Core model for adjustments and their properties. Both entities get the shared
 * Guid-keyed defaults, and each adjustment owns its property rows through a one-to-many
 * relationship.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using System;

namespace Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore;

public static class ZalnoRenDbContextModelBuilderExtensions
{
    public static void ConfigureAdjustment(this ModelBuilder builder)
    {
        builder.Entity<AdjustmentEntity>(b =>
        {
            b.Defaults<AdjustmentEntity, Guid>();
            // Each property points to its adjustment through AdjustmentId. Deleting an adjustment
            // cascades to delete its properties.
            b.HasMany(a => a.Properties)
             .WithOne(p => p.Adjustment)
             .HasForeignKey(p => p.AdjustmentId)
             .OnDelete(DeleteBehavior.Cascade);
        });

        builder.Entity<AdjustmentPropertyEntity>(b =>
        {
            b.Defaults<AdjustmentPropertyEntity, Guid>();
        });
    }
}
