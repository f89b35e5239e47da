/*
 * Reads stock transaction detail entities through the generic data service, backed by the stocks
 * database context. The constructor attaches one context for inherited operations, while list
 * queries open their own short-lived context.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Services;

public class StockTransactionDetailDataService : ZalnoRenDataService<StockTransactionDetailEntity, int>, IStockTransactionDetailDataService
{
    /// <summary>
    /// Resolves the context factory from the host, so the host must be set up before construction.
    /// </summary>
    public StockTransactionDetailDataService()
    {
        var context = HostManager.GetRequiredService<Obmerio.EntityFrameworkCore.Generic.IGenericDbContextFactory<StocksDbContext>>()
            .CreateDbContext();
        SetDbContext(context);
    }

    public async Task<ServiceResponse<List<StockTransactionDetailEntity>>> GetListAsync(Func<StockTransactionDetailEntity, bool> predicate)
    {
        // Disposed on return; AsNoTracking leaves the returned entities detached from it.
        using var context = _contextFactory!.CreateDbContext();
        // The predicate is a delegate, not an expression, so rows are read first and filtered in
        // memory.
        return ServiceResponseBuilder.FromResult(context.Set<StockTransactionDetailEntity>()
            .AsNoTracking().Where(predicate).ToList());
    }
}
