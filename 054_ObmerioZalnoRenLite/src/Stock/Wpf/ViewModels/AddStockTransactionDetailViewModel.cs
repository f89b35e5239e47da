/*
 * Add dialog for a stock transaction detail. It passes the detail app service to the generic
 * AddViewModel base and sets the resource keys for its three titles and the size of its create and
 * edit dialogs.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactionDetails;
using Obmerio.Wpf.ViewModels;
using System;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.ViewModels;

public class AddStockTransactionDetailViewModel : AddViewModel<Guid, CreateStockTransactionDetailInput, UpdateStockTransactionDetailInput, StockTransactionDetailDto, IStockTransactionDetailAppService>
{
    public AddStockTransactionDetailViewModel(IStockTransactionDetailAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "StockTransactionDetail_AddNewTitle";
        EditTitleResourceKey = "StockTransactionDetail_EditTitle";
        DuplicateTitleResourceKey = "StockTransactionDetail_DuplicateTitle";
        // Edit and create use the same size, 260 high by 360 wide, as in
        // EditStockTransactionDetailViewModel.
        EditDialogOptions = new DialogOptions { Size = DialogSize.MediumWide, Height = 260, Width = 360 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.MediumWide, Height = 260, Width = 360 };
    }
}
