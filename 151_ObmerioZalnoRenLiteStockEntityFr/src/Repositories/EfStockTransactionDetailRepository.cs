/*
 * Reads stock transaction detail rows through EF Core. The factory comes from HostManager; the
 * constructor gives the base class one context, while list queries each open their own short-lived
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.Core.Data;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Repositories;

public class EfStockTransactionDetailRepository : ZalnoRenRepository<StockTransactionDetailEntity, Guid>, IStockTransactionDetailRepository
{
    protected IGenericDbContextFactory<StocksDbContext> _contextFactory =>
        HostManager.GetRequiredService<IGenericDbContextFactory<StocksDbContext>>();

    public EfStockTransactionDetailRepository()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<StocksDbContext>>().CreateDbContext());
    }

    public async Task<ServiceResponse<List<StockTransactionDetailEntity>>> GetListAsync(Func<StockTransactionDetailEntity, bool> predicate)
    {
        // The context is disposed when the method returns; AsNoTracking means the returned
        // entities are not tracked by it.
        using var dbContext = _contextFactory.CreateDbContext();
        // Because predicate is a delegate rather than an expression, Where binds to LINQ to
        // Objects: every detail row is read from the database and then filtered in memory.
        return ServiceResponseBuilder.FromResult(dbContext.Set<StockTransactionDetailEntity>().AsNoTracking().Where(predicate).ToList());
    }
}
