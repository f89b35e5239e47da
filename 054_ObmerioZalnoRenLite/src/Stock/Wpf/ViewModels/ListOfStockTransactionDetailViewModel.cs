/*
 * List screen for stock transaction details, backed by the detail app service. It names the views
 * it opens and the fields its quick filter searches.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactionDetails;
using Obmerio.Wpf.ViewModels;
using System;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.ViewModels;

public class ListOfStockTransactionDetailViewModel : ListOfViewModel<Guid, CreateStockTransactionDetailInput, UpdateStockTransactionDetailInput, StockTransactionDetailDto, IStockTransactionDetailAppService>
{
    public ListOfStockTransactionDetailViewModel(IStockTransactionDetailAppService dataService) : base(dataService)
    {
        ListTitleResourceKey = "StockTransactionDetail_ListTitle";
        // These names match keys registered with HostManager in StockWpfModule, and duplicating
        // reuses the add view.
        EditViewName = "EditStockTransactionDetail";
        AddViewName = "AddStockTransactionDetail";
        DuplicateViewName = "AddStockTransactionDetail";
        ListDialogOptions = new DialogOptions { Size = DialogSize.MediumWide, Height = 470, Width = 900 };
        // nameof ties these fields to the DTO properties, so renaming a property breaks the build
        // instead of the filter.
        EntityQuickFilterFields =
        [
            nameof(StockTransactionDetailDto.ProductName),
            nameof(StockTransactionDetailDto.Remark),
        ];
    }
}
