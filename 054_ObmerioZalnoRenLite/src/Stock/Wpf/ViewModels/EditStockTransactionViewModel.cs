/*
 * Edit screen for a stock transaction, built on EditViewModel with the transaction app service. It
 * sets the same title keys as AddStockTransactionViewModel and no dialog options.
 */
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactions;
using Obmerio.Wpf.ViewModels;
using System;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.ViewModels;

public class EditStockTransactionViewModel : EditViewModel<Guid, CreateStockTransactionInput, UpdateStockTransactionInput, StockTransactionDto, IStockTransactionAppService>
{
    public EditStockTransactionViewModel(IStockTransactionAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "StockTransaction_AddNewTitle";
        EditTitleResourceKey = "StockTransaction_EditTitle";
        DuplicateTitleResourceKey = "StockTransaction_DuplicateTitle";
    }
}
