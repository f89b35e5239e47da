using Obmerio.Core.Data;
using System;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactionDetails
{
    /// <summary>
    /// Adding, editing, deleting and listing of stock transaction lines.
    /// </summary>
    public interface IStockTransactionDetailAppService : IAppService<CreateStockTransactionDetailInput, UpdateStockTransactionDetailInput, StockTransactionDetailDto, Guid>
    {
    }
}
