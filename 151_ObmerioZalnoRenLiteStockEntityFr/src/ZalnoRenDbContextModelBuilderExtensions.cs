/*
 * Maps the stock module's entities onto an EF Core model, together with customer, case and
 * reminder entities. It is called from StocksDbContext.OnModelCreating. The customer, case and
 * reminder tables are mapped and excluded from migrations. The two stock entities get shared
 * defaults, fixed decimal precision and their parent-child link.
 */
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using System;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;

public static class ZalnoRenDbContextModelBuilderExtensions
{
    /// <summary>
    /// Configures Stock entities mapping for this DbContext.
    /// </summary>
    /// <param name="builder"></param>
    public static void ConfigureStock(this ModelBuilder builder)
    {
        // ExcludeFromMigrations keeps this table queryable through the context, but migrations
        // built from it never create, alter or drop it; each following customer, case and reminder
        // table is mapped the same way.
        var customerGroupEntityBuilder = builder.Entity<CustomerGroupEntity>().ToTable("CustomerGroups", t => t.ExcludeFromMigrations());

        builder.Entity<CustomerEntity>(b =>
        {
            b.ToTable("Customers", t => t.ExcludeFromMigrations());

            // Deleting a customer through this context also deletes its properties, matched by
            // CustomerId.
            b.HasMany(c => c.Properties)
                .WithOne(p => p.Customer)
                .HasForeignKey(p => p.CustomerId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        var customerActivityEntityBuilder = builder.Entity<CustomerActivityEntity>().ToTable("CustomerActivities", t => t.ExcludeFromMigrations());

        
        var customerPropertiesEntityBuilder = builder.Entity<CustomerPropertyEntity>().ToTable("CustomerProperties", t => t.ExcludeFromMigrations());

        var caseTransactionEntityBuilder = builder.Entity<CaseTransactionEntity>().ToTable("CaseTransactions", t => t.ExcludeFromMigrations());

        var reminderEntityBuilder = builder.Entity<ReminderEntity>().ToTable("Reminders", t => t.ExcludeFromMigrations());
        
        var stockTransactionsEntityBuilder = builder.Entity<StockTransactionEntity>(b =>
        {
            b.Defaults<StockTransactionEntity, Guid>();

            // Precision 18 with scale 4 allows 14 digits before the decimal point and 4 after, so
            // the largest storable value is 99999999999999.9999; every money and quantity column
            // in both stock entities uses this same scale.
            b.Property(p => p.Cash).HasPrecision(18, 4);
            b.Property(p => p.CreditCard).HasPrecision(18, 4);
            b.Property(p => p.Discount).HasPrecision(18, 4);
            b.Property(p => p.GrandTotal).HasPrecision(18, 4);
            b.Property(p => p.OnCredit).HasPrecision(18, 4);
            b.Property(p => p.RowDiscount).HasPrecision(18, 4);
            b.Property(p => p.Total).HasPrecision(18, 4);
        });

        var stockTransactionDetailsEntityBuilder = builder.Entity<StockTransactionDetailEntity>(b =>
        {
            b.Defaults<StockTransactionDetailEntity, Guid>();
            
            b.Property(p => p.BuyPrice).HasPrecision(18, 4);
            b.Property(p => p.Discount).HasPrecision(18, 4);
            b.Property(p => p.DiscountAmount).HasPrecision(18, 4);
            b.Property(p => p.Entry).HasPrecision(18, 4);
            b.Property(p => p.Output).HasPrecision(18, 4);
            b.Property(p => p.Quantity).HasPrecision(18, 4);
            b.Property(p => p.Total).HasPrecision(18, 4);
            b.Property(p => p.SubTotal).HasPrecision(18, 4);
            b.Property(p => p.UnitPrice).HasPrecision(18, 4);
            b.Property(p => p.Vat).HasPrecision(18, 4);
            b.Property(p => p.VatAmount).HasPrecision(18, 4);
            b.Property(p => p.VatBase).HasPrecision(18, 4);
            // Each detail points to its transaction through ReceiptId; deleting a transaction
            // clears that key on its details instead of deleting them, so they remain as rows
            // without a parent.
            b.HasOne(f => f.StockTransaction).WithMany(dt => dt.StockTransactionDetails).HasForeignKey(f => f.ReceiptId).OnDelete(DeleteBehavior.SetNull);
        });

    }
}   
