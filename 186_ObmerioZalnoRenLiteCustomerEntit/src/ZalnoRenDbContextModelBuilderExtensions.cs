/*
 * Adds the Customer module's table shape to an EF Core model: indexes, a column length, decimal
 * precision and the delete behaviour of each relationship. CustomersDbContext calls it from
 * OnModelCreating, after the base configuration.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;

/// <summary>
/// Extension methods for configuring Customer module entities
/// </summary>
public static class ZalnoRenDbContextModelBuilderExtensions
{
    /// <summary>
    /// Configures entities for the Customer module
    /// </summary>
    /// <param name="builder"></param>
    public static void ConfigureCustomer(this ModelBuilder builder)
    {
        // The unique index makes the database reject a second customer group with the same
        // GroupName.
        builder.Entity<CustomerGroupEntity>(b => {
            b.Defaults<CustomerGroupEntity, Guid>();
            b.HasIndex(e => e.GroupName).IsUnique();
        });

        builder.Entity<CustomerEntity>(b => {
            b.Defaults<CustomerEntity, Guid>();
            b.Property(x => x.CustomerLegalEntityType)
                .HasMaxLength(40);

            // When a group is deleted, the customers in it keep existing, and their
            // CustomerGroupId becomes null.
            b.HasOne(f => f.CustomerGroup)
               .WithMany(fg => fg.Customers)
               .HasForeignKey(f => f.CustomerGroupId)
               .OnDelete(DeleteBehavior.SetNull);
        });

        builder.Entity<CustomerTransactionEntity>(b => {
            b.Defaults<CustomerTransactionEntity, Guid>();
            // A precision of 18 with scale 4 allows 14 integer digits and 4 decimal places, so
            // 12345.6789 is stored exactly.
            b.Property(p => p.Debt).HasPrecision(18, 4);
            b.Property(p => p.Receivable).HasPrecision(18, 4);
        });

        builder.Entity<CustomerActivityEntity>(b => {
            b.Defaults<CustomerActivityEntity, Guid>();
            b.HasIndex(e => e.CustomerId);
            b.HasIndex(e => e.ParentActivityId);
            b.HasIndex(e => e.ActivityDate);

            // When a customer is deleted, its activities remain, with a null CustomerId.
            b.HasOne(a => a.Customer)
                .WithMany(c => c.Activities)
                .HasForeignKey(a => a.CustomerId)
                .OnDelete(DeleteBehavior.SetNull);

            // This self-reference sets no database action, so deleting an activity that still has
            // children is left to the foreign key constraint.
            b.HasOne(a => a.ParentActivity)
                .WithMany()
                .HasForeignKey(a => a.ParentActivityId)
                .OnDelete(DeleteBehavior.NoAction);
        });

        // A second Entity call for CustomerEntity adds to the earlier configuration rather than
        // replacing it. Cascade deletes a customer's properties along with the customer.
        builder.Entity<CustomerEntity>(b => {
            b.HasMany(c => c.Properties)
                .WithOne(p => p.Customer)
                .HasForeignKey(p => p.CustomerId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        builder.Entity<CustomerPropertyEntity>(b => {
            b.Defaults<CustomerPropertyEntity, Guid>();
        });
    }
}
