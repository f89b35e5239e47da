/*
 * View model for adding, editing or duplicating a stock transaction. It hands the data service to
 * the generic AddOrEditViewModel base and sets the title resource keys.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.ViewModels;

public class AddOrEditStockTransactionViewModel : AddOrEditViewModel<StockTransactionEntity, int, AddOrEditStockTransactionDto, IStockTransactionDataService>
{
    /// <summary>
    /// Returns the shared DynamicCache singleton, the same one the detail view model uses.
    /// </summary>
    public DynamicCache DataCache => DynamicCache.Instance;

    /// <summary>
    /// No dialog options are set here, so sizing is left to the base.
    /// </summary>
    public AddOrEditStockTransactionViewModel(IStockTransactionDataService dataService) : base(dataService)
    {
        AddNewTitleResourceKey = "StockTransaction_AddNewTitle";
        EditTitleResourceKey = "StockTransaction_EditTitle";
        DublicateTitleResourceKey = "StockTransaction_DublicateTitle";
    }

}
