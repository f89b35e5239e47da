/*
 * A list screen for stock transactions that supplies its titles, dialog views, quick-filter
 * fields, default sort and date and customer filters to the shared list base class. Single and
 * multi-row deletes ask for confirmation, reload each record by id, delete it together with its
 * details through the app service, and then refresh the list. Changing the date range re-runs the
 * entity filter step, which adds the date and optional customer conditions to the request before
 * the base filter logic runs.
 */
using DevExpress.Mvvm.Xpf;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Helpers;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactions;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.ViewModels;

public class ListOfStockTransactionViewModel : ListOfViewModel<Guid, CreateStockTransactionInput, UpdateStockTransactionInput, StockTransactionDto, IStockTransactionAppService>
{
    /// <summary>
    /// Receipt types that mark a transaction as an invoice, matched exactly and case-sensitively by
    /// IsInvoiceRecord.
    /// </summary>
    private static readonly string[] invoiceReceiptTypes =
    [
        "SalesInvoice",
        "TemporarySalesInvoice",
        "PurchaseInvoice",
        "TemporaryPurchaseInvoice",
        "SalesReturnInvoice",
        "PurchaseReturnInvoice"
    ];
    public DateRangeFilterViewModel DateRangeFilter { get; set; }
    /// <summary>
    /// When set, the filter step limits the list to this customer's transactions.
    /// </summary>
    public Guid? CustomerId { get; set; }
    public ListOfStockTransactionViewModel(IStockTransactionAppService dataService) : base(dataService)
    {
        ListTitleResourceKey = "StockTransaction_ListTitle";


        EditViewName = "EditStockTransaction";
        AddViewName = "AddStockTransaction";
        // Duplicating opens the same view used for adding.
        DuplicateViewName = "AddStockTransaction";
        ListDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Height = 470,
            Width = 1200
        };
        EntityQuickFilterFields =
        [
           "DocumentNumber",
           "Remark",
           "PriceDisplayType"
        ];

        // Newest Ids are listed first unless the user picks another sort.
        EntityDefaultSorting = [new SortDescriptor
        {
            Member = "Id",
            SortDirection = ListSortDirection.Descending
        }];

        DateRangeFilter = new DateRangeFilterViewModel("TransactionDate", false);
        // Each refresh of the date range re-applies the full entity filter, so date and customer
        // conditions are rebuilt together.
        DateRangeFilter.Refresh += async (_, __) => await OnEntityFilter();
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        IsInitialized = true;
    }

    private bool IsInvoiceRecord(StockTransactionDto record)
    {
        // A null record, a blank receipt type or any type not in the list gives false.
        return record is not null
               && !string.IsNullOrWhiteSpace(record.ReceiptType)
               && invoiceReceiptTypes.Contains(record.ReceiptType);
    }

    public override async Task OnDelete()
    {
        if (SelectedRecord is null)
        {
            OnNotify(L["SelectRecordForDeleteMessage"], MessageTypes.Information);
            return;
        }

        // Lets the base class veto the delete before any confirmation is shown.
        if (!await OnBeforeDelete(SelectedRecord.Id))
            return;

        Msg.Confirm(L["DeleteConfirmationMessage"],
                    async (s, e) =>
                    {
                        if (e.DialogResult is true)
                        {
                            // The record is loaded fresh by id, so the delete works on the stored
                            // version, not the list row; if either service call fails, the handler
                            // stops before refreshing.
                            if (!(await dataService.GetByIdAsync(SelectedRecord.Id)).TryEnsureSuccess(out StockTransactionDto stockTransaction))
                                return;
                            if (!(await dataService.DeleteWithDetailsAsync(stockTransaction)).TryEnsureSuccess(out bool success))
                                return;
                            // A call that succeeds but reports false shows no message, yet the
                            // list is still refreshed.
                            if (success)
                                OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);


                            await RefreshAsync();
                        }
                    });

        await Task.CompletedTask;
    }

    public override async Task OnDeleteSelected(ValidateRowDeletionArgs args)
    {
        Msg.Confirm(L["DeleteConfirmationMessage"],
                    async (s, e) =>
                    {
                        if (e.DialogResult is true)
                        {
                            foreach (var item in args.Items)
                            {
                                var record = item as StockTransactionDto;

                                // A vetoed or failed item is skipped, and the loop moves on to the
                                // remaining rows.
                                if (!await OnBeforeDelete(record.Id))
                                    continue;

                                if (!(await dataService.GetByIdAsync(record.Id)).TryEnsureSuccess(out StockTransactionDto stockTransaction))
                                    continue;
                                if ((await dataService.DeleteWithDetailsAsync(stockTransaction)).TryEnsureSuccess(out bool success))
                                {
                                    if (success)
                                        OnNotify(L["DeleteSuccessMessage"], MessageTypes.Success);
                                }
                            }


                            // One refresh after the loop covers all deleted rows.
                            await RefreshAsync();
                        }

                    });


    }

    protected override async Task OnEntityFilter()
    {
        if (DateRangeFilter.Filters != null)
        {
            // Extra conditions are added to the shared request before the base step, so they
            // become part of the request it handles.
            entityDataSourceRequest.Filters.Add(DateRangeFilter.Filters);
        }

        if (CustomerId != null)
        {
            entityDataSourceRequest.Filters.Add(new FilterDescriptor("CustomerId", FilterOperator.IsEqualTo, CustomerId.Value));
        }

        await base.OnEntityFilter();
    }
}
