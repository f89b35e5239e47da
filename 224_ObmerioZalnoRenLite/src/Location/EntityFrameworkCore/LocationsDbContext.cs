/*
 * EF Core context holding the province and district tables; all mapping comes from
 * ConfigureLocation.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Location.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore;

public class LocationsDbContext(DbContextOptions options) : DbContext(options)
{

    public DbSet<ProvinceEntity> Provinces { get; set; } = null!;

    public DbSet<DistrictEntity> Districts { get; set; } = null!;

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        // Runs after the base call so this mapping is layered on top of the defaults.
        modelBuilder.ConfigureLocation();
    }
}
