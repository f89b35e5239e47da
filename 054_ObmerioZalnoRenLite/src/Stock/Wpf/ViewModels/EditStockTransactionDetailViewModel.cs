/*
 * Edit counterpart of the detail add view model. It sets the same three title keys and the same
 * 260 by 360 size for both edit and create dialogs, so the two dialogs match only while both files
 * carry the same values.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactionDetails;
using Obmerio.Wpf.ViewModels;
using System;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.ViewModels;

public class EditStockTransactionDetailViewModel : EditViewModel<Guid, CreateStockTransactionDetailInput, UpdateStockTransactionDetailInput, StockTransactionDetailDto, IStockTransactionDetailAppService>
{
    public EditStockTransactionDetailViewModel(IStockTransactionDetailAppService appService) : base(appService)
    {
        AddNewTitleResourceKey = "StockTransactionDetail_AddNewTitle";
        EditTitleResourceKey = "StockTransactionDetail_EditTitle";
        DuplicateTitleResourceKey = "StockTransactionDetail_DuplicateTitle";
        EditDialogOptions = new DialogOptions { Size = DialogSize.MediumWide, Height = 260, Width = 360 };
        CreateDialogOptions = new DialogOptions { Size = DialogSize.MediumWide, Height = 260, Width = 360 };
    }
}
