/*
 * Handles warehouse definitions through the shared repository base, plus two read queries: the
 * active warehouses sorted by name, and the default warehouse. Each query opens and disposes its
 * own context from the warehouse factory. That context is separate from the one the constructor
 * hands to the base.
 */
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
    public class EfWarehouseDefinitionRepository : ZalnoRenRepository<WarehouseDefinitionEntity, System.Guid>, IWarehouseDefinitionRepository
    {
        private IGenericDbContextFactory<WarehousesDbContext> ContextFactory =>
            HostManager.GetRequiredService<IGenericDbContextFactory<WarehousesDbContext>>();

        public EfWarehouseDefinitionRepository()
        {
            SetDbContext(ContextFactory.CreateDbContext());
        }

        public async Task<System.Collections.Generic.List<WarehouseDefinitionEntity>> GetUsableWarehousesAsync()
        {
            using var context = ContextFactory.CreateDbContext();
            // Returns only rows whose status is exactly "Active", and an empty list when there are
            // none.
            return await context.Set<WarehouseDefinitionEntity>()
                .Where(x => x.WarehouseStatu == "Active")
                .OrderBy(x => x.Name)
                .ToListAsync();
        }

        public async Task<WarehouseDefinitionEntity> GetDefaultWarehouseAsync()
        {
            using var context = ContextFactory.CreateDbContext();
            // If several rows are flagged as default, the one with the lowest Id wins. Returns
            // null when no row is flagged, which the seed service takes as the cue to create one.
            return await context.Set<WarehouseDefinitionEntity>()
                .Where(x => x.IsDefault)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();
        }
    }
}
