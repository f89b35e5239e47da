/*
 * EF Core context exposing the four product tables. Its model rules come from the ConfigureProduct
 * extension.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;

public class ProductsDbContext : DbContext
{
    public DbSet<ProductBrandEntity> ProductBrands { get; set; }
    public DbSet<ProductGroupEntity> ProductGroups { get; set; }
    public DbSet<ProductEntity> Products { get; set; }
    public DbSet<ProductPropertyEntity> ProductProperties { get; set; }

    public ProductsDbContext(DbContextOptions options) : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        // Runs after the base call, so the product indexes, precisions and relationships are
        // applied last.
        modelBuilder.ConfigureProduct();
    }
}
