/*
 * Adds the location mapping to an EF Core model: shared Guid-key defaults for both entities,
 * lookup indexes, and the district-to-province link.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.Location.Domain.Entities;
using System;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore;

public static class ZalnoRenDbContextModelBuilderExtensions
{
    public static void ConfigureLocation(this ModelBuilder builder)
    {
        builder.Entity<ProvinceEntity>(b =>
        {
            b.Defaults<ProvinceEntity, Guid>();
            b.HasIndex(x => x.Code).IsUnique();
            b.HasIndex(x => x.Name);
        });

        builder.Entity<DistrictEntity>(b =>
        {
            b.Defaults<DistrictEntity, Guid>();

            // Code is unique only within a province, so two provinces may each use the same
            // district code.
            b.HasIndex(x => new { x.ProvinceId, x.Code }).IsUnique();
            b.HasIndex(x => new { x.ProvinceId, x.Name });

            // Restrict blocks deleting a province that still has districts; WithMany() leaves no
            // collection on ProvinceEntity.
            b.HasOne(x => x.Province)
                .WithMany()
                .HasForeignKey(x => x.ProvinceId)
                .OnDelete(DeleteBehavior.Restrict);
        });
    }
}
