using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
public class StocksDbContext : DbContext
{

    #region List

    public DbSet<StockTransactionEntity> StockTransactions { get; set; }
    public DbSet<StockTransactionDetailEntity> StockTransactionDetails { get; set; }
    
    /// <summary>
    /// Accepts non-generic options so factories can pass options built for this type.
    /// </summary>
    public StocksDbContext(DbContextOptions options) : base(options)
    {
        
    }
    #endregion

    /// <summary>
    /// Configures Stock module entities mapping for this DbContext.
    /// </summary>
    /// <param name="modelBuilder">The EF Core model builder.</param>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Base configuration runs first so the stock mapping can override it.
        base.OnModelCreating(modelBuilder);
        modelBuilder.ConfigureStock();
    }
}
