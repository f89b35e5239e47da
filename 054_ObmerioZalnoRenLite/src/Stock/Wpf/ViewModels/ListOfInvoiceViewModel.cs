/*
 * Invoice list built on the generic ListOfViewModel, with quick-filter fields, sorting by
 * descending Id and a transaction-date range filter. Changing the date range triggers a refresh.
 * The date range is added to the data source request each time the list is filtered.
 */
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Stock.Domain.ReportModels;
using Obmerio.Wpf.ViewModels;
using DevExpress.Mvvm;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.ViewModels;

public partial class ListOfInvoiceViewModel : ListOfViewModel<int, Obmerio.ZalnoRen.Lite.Stock.Domain.ReportModels.Invoice, AddOrEditInvoiceDto, ListOfInvoiceDto, IInvoiceDataService>
{
    public IAsyncCommand CreateInvoice { get; }
    public Obmerio.Wpf.ViewModels.DateRangeFilterViewModel DateRangeFilter { get; set; }

    public ListOfInvoiceViewModel(IInvoiceDataService dataService) : base(dataService)
    {
        // The base create button is hidden, and creation runs through the CreateInvoice command
        // instead.
        ShowCreateButton = false;
        CreateInvoice = new AsyncCommand(OnCreateInvoice);

        ListTitleResourceKey = "Invoice_ListTitle";

        AddOrEditName = "AddOrEditInvoice";
        ListDialogOptions = new DialogOptions() { Size = DialogSize.Custom, Height = 600, Width = 1000 };
        EntityQuickFilterFields = ["DocumentNumber", "InvoiceNumber", "Remark", "CustomerName"];
        // Descending Id puts higher Ids first.
        EntityDefaultSorting = [
         new Telerik.DataSource.SortDescriptor("Id", Telerik.DataSource.ListSortDirection.Descending)];
        DateRangeFilter = new DateRangeFilterViewModel("TransactionDate", false);
        // Any change to the date range reruns the entity refresh.
        DateRangeFilter.Refresh += OnEntityRefresh;


    }

    protected override async Task OnEntityFilter()
    {

        // When the range filter supplies nothing, only the base filtering runs. The date filter is
        // added before the base call so it is already in entityDataSourceRequest when the base
        // filter runs.
        if(this.DateRangeFilter.Filters != null)
        {
            this.entityDataSourceRequest.Filters.Add(this.DateRangeFilter.Filters);
        }
        await base.OnEntityFilter();
    }
}
