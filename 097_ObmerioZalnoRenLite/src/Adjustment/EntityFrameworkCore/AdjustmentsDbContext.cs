/*
 * EF Core context exposing adjustments and their properties. It builds its model through the
 * shared ConfigureAdjustment extension, so any context calling it gets the same mapping.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore;

public class AdjustmentsDbContext : DbContext
{
    public DbSet<AdjustmentEntity> Adjustments { get; set; }
    public DbSet<AdjustmentPropertyEntity> AdjustmentProperties { get; set; }

    public AdjustmentsDbContext(DbContextOptions options)
        : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        // Runs after the base call, so the adjustment mapping is applied on top of EF's defaults.
        modelBuilder.ConfigureAdjustment();
    }
}
