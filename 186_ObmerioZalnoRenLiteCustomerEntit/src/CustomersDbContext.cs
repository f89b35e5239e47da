using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;

/// <summary>
/// DbContext for Customers module entities.
/// </summary>
public class CustomersDbContext : DbContext
{
    /// <summary>
    /// Customer groups.
    /// </summary>
    public DbSet<CustomerGroupEntity> CustomerGroups { get; set; }

    /// <summary>
    /// Customers.
    /// </summary>
    public DbSet<CustomerEntity> Customers { get; set; }

    /// <summary>
    /// Customer transactions.
    /// </summary>
    public DbSet<CustomerTransactionEntity> CustomerTransactions { get; set; }

    /// <summary>
    /// Customer activities.
    /// </summary>
    public DbSet<CustomerActivityEntity> CustomerActivities { get; set; }

    /// <summary>
    /// Customer properties.
    /// </summary>
    public DbSet<CustomerPropertyEntity> CustomerProperties { get; set; }

    /// <summary>
    /// This takes the non-generic options type, so the factory's typed
    /// DbContextOptions&lt;CustomersDbContext&gt; can be passed straight in.
    /// </summary>
    public CustomersDbContext(DbContextOptions options) : base(options) { }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The base call runs first, so the customer rules applied next take effect after any
        // defaults.
        base.OnModelCreating(modelBuilder);
        modelBuilder.ConfigureCustomer();
    }
}
