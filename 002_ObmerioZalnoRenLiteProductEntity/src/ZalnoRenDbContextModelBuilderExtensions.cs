/*
 * Adds the product schema rules to an EF Core model. Each of the four entities gets the shared
 * Guid-key Defaults setup. Brand and group names are unique. Properties link to their product
 * through ProductId with cascade delete.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;

public static class ZalnoRenDbContextModelBuilderExtensions
{
    public static void ConfigureProduct(this ModelBuilder builder)
    {
        builder.Entity<ProductBrandEntity>(b =>
        {
            b.Defaults<ProductBrandEntity, Guid>();
            b.HasIndex(e => e.BrandName).IsUnique();
        });

        builder.Entity<ProductGroupEntity>(b =>
        {
            b.Defaults<ProductGroupEntity, Guid>();
            b.HasIndex(e => e.GroupName).IsUnique();
        });

        builder.Entity<ProductEntity>(b =>
        {
            b.Defaults<ProductEntity, Guid>();
            // Precision 18 with scale 4 keeps four decimal places and up to 14 digits before the
            // point, for example 12.3456.
            b.Property(p => p.Price1).HasPrecision(18, 4);
            b.Property(p => p.Price2).HasPrecision(18, 4);
            b.Property(p => p.Price3).HasPrecision(18, 4);
            b.Property(p => p.Price4).HasPrecision(18, 4);
            b.Property(p => p.Price5).HasPrecision(18, 4);
            b.Property(p => p.BuyPrice).HasPrecision(18, 4);

            // Deleting a product also deletes its property rows in the database.
            b.HasMany(p => p.Properties)
                .WithOne(p => p.Product)
                .HasForeignKey(p => p.ProductId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        builder.Entity<ProductPropertyEntity>(b =>
        {
            b.Defaults<ProductPropertyEntity, Guid>();
        });
    }
}
