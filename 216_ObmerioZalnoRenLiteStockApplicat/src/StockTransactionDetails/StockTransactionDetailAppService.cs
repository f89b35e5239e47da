/*
 * Closes the generic detail service base over the create, update and list DTOs and implements the
 * detail service interface. The injected detail repository goes straight to the base constructor.
 */
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactionDetails;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.StockTransactionDetails;

public class StockTransactionDetailAppService : StockTransactionDetailAppService<
    CreateStockTransactionDetailInput,
    UpdateStockTransactionDetailInput,
    StockTransactionDetailDto>,
    IStockTransactionDetailAppService
{
    public StockTransactionDetailAppService(IStockTransactionDetailRepository stockTransactionDetailRepository)
        : base(stockTransactionDetailRepository) { }
}
