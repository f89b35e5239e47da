/*
 * EF Core context for warehouses, stock documents and their detail lines. It takes its options
 * from the factory and applies the warehouse mapping when the model is built.
 */
using Microsoft.EntityFrameworkCore;

using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore
{
    public class WarehousesDbContext : DbContext
    {
        public DbSet<WarehouseDefinitionEntity> WarehouseDefinitions { get; set; }
        public DbSet<StockDocumentEntity> StockDocuments { get; set; }
        public DbSet<StockDocumentDetailEntity> StockDocumentDetails { get; set; }

        public WarehousesDbContext(DbContextOptions options)
            : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);
            // Runs after the base call, so the warehouse mappings are added on top of the default
            // model setup.
            modelBuilder.ConfigureWarehouse();
        }
    }
}
