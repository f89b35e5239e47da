/*
 * Entity Framework Core context for the batch and item tables, with its model set up by the
 * ConfigureBulkShortMessage extension.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore;

public class BulkShortMessagesDbContext(DbContextOptions options) : DbContext(options) {    
    
    #region 数据库表映射
    
    /// <summary>
    /// 批量短信批次数据表
    /// </summary>
    public DbSet<BulkShortMessageBatchEntity> BulkShortMessageBatches { get; set; }
    
    /// <summary>
    /// 批量短信明细数据表
    /// </summary>
    public DbSet<BulkShortMessageItemEntity> BulkShortMessageItems { get; set; }
    #endregion

    protected override void OnModelCreating(ModelBuilder modelBuilder) {
        base.OnModelCreating(modelBuilder);
        // Base configuration runs first, then the module's column, index and relationship rules.
        modelBuilder.ConfigureBulkShortMessage();
    }

    
}
