/*
 * Reads and writes stock document detail lines through the shared repository base, and adds a
 * lookup of every line that belongs to one stock document. The constructor binds the base to a
 * context from the warehouse factory, which is resolved from the host container. The lookup opens
 * and disposes its own short-lived context instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.EntityFrameworkCore;

using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore.Repositories
{
    public class EfStockDocumentDetailRepository : ZalnoRenRepository<StockDocumentDetailEntity, System.Guid>, IStockDocumentDetailRepository
    {
        /// <summary>
        /// Resolved from the host container on each access rather than cached.
        /// </summary>
        private IGenericDbContextFactory<WarehousesDbContext> ContextFactory =>
            HostManager.GetRequiredService<IGenericDbContextFactory<WarehousesDbContext>>();

        public EfStockDocumentDetailRepository()
        {
            SetDbContext(ContextFactory.CreateDbContext());
        }

        public async Task<List<StockDocumentDetailEntity>> GetByStockDocumentIdAsync(System.Guid stockDocumentId)
        {
            // Entities loaded here are not tracked by the base repository's context. An unknown id
            // gives an empty list.
            using var context = ContextFactory.CreateDbContext();
            return await context.Set<StockDocumentDetailEntity>()
                .Where(x => x.StockDocumentId == stockDocumentId)
                .ToListAsync();
        }
    }
}
