/*
 * View model for adding, editing or duplicating a stock transaction detail. The generic
 * AddOrEditViewModel base receives the data service. This class only sets the title resource keys
 * and the dialog sizes.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.ViewModels;

public class AddOrEditStockTransactionDetailViewModel : AddOrEditViewModel<StockTransactionDetailEntity, int, AddOrEditStockTransactionDetailDto, IStockTransactionDetailDataService>
{
    /// <summary>
    /// Returns the shared DynamicCache singleton, so every instance reads the same cache.
    /// </summary>
    public DynamicCache DataCache => DynamicCache.Instance;

    public AddOrEditStockTransactionDetailViewModel(IStockTransactionDetailDataService dataService) : base(dataService)
    {
        AddNewTitleResourceKey = "StockTransactionDetail_AddNewTitle";
        EditTitleResourceKey = "StockTransactionDetail_EditTitle";
        DublicateTitleResourceKey = "StockTransactionDetail_DublicateTitle";
        // The edit and create dialogs use the same fixed size of 360 by 260.
        EditDialogOptions = new DialogOptions() { Size = DialogSize.Custom, Height = 260, Width = 360 };
        CreateDialogOptions = new DialogOptions() { Size = DialogSize.Custom, Height = 260, Width = 360 };
    }

}
