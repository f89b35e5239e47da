/*
 * Add screen for a stock transaction. It hands the transaction app service to AddViewModel and
 * sets only the three title resource keys, so dialog options keep the base values.
 */
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactions;
using Obmerio.Wpf.ViewModels;
using System;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.ViewModels;

public class AddStockTransactionViewModel : AddViewModel<Guid, CreateStockTransactionInput, UpdateStockTransactionInput, StockTransactionDto, IStockTransactionAppService>
{
    public AddStockTransactionViewModel(IStockTransactionAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "StockTransaction_AddNewTitle";
        EditTitleResourceKey = "StockTransaction_EditTitle";
        DuplicateTitleResourceKey = "StockTransaction_DuplicateTitle";
    }
}
