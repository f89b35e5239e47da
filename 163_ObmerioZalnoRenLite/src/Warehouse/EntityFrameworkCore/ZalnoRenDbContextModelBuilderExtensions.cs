/*
 * Configures the warehouse entities on an EF Core model. Each entity gets the common defaults from
 * the shared Defaults helper, plus lookup indexes and the relationships among stock documents,
 * warehouses and detail lines. WarehousesDbContext calls this from OnModelCreating.
 */
using System;

using Microsoft.EntityFrameworkCore;

using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore
{
    public static class ZalnoRenDbContextModelBuilderExtensions
    {
        public static void ConfigureWarehouse(this ModelBuilder builder)
        {
            builder.Entity<WarehouseDefinitionEntity>(b =>
            {
                b.Defaults<WarehouseDefinitionEntity, Guid>();
                // Two warehouses cannot share a Code. Name is indexed for lookups but may repeat.
                b.HasIndex(x => x.Code).IsUnique();
                b.HasIndex(x => x.Name);
            });

            builder.Entity<StockDocumentEntity>(b =>
            {
                b.Defaults<StockDocumentEntity, Guid>();
                b.HasIndex(x => x.DocumentNumber);
                b.HasIndex(x => x.DocumentType);

                // Restrict blocks deleting a warehouse while any stock document refers to it as
                // source or target. WithMany has no navigation, so warehouses hold no collection
                // of documents.
                b.HasOne(x => x.Warehouse)
                    .WithMany()
                    .HasForeignKey(x => x.WarehouseId)
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne(x => x.TargetWarehouse)
                    .WithMany()
                    .HasForeignKey(x => x.TargetWarehouseId)
                    .OnDelete(DeleteBehavior.Restrict);
            });

            builder.Entity<StockDocumentDetailEntity>(b =>
            {
                b.Defaults<StockDocumentDetailEntity, Guid>();
                b.HasIndex(x => x.ProductId);

                // Cascade removes a document's detail lines when the document is deleted.
                b.HasOne(x => x.StockDocument)
                    .WithMany(x => x.StockDocumentDetails)
                    .HasForeignKey(x => x.StockDocumentId)
                    .OnDelete(DeleteBehavior.Cascade);
            });
        }
    }
}
