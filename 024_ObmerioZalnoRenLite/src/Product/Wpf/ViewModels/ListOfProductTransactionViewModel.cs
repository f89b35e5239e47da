/*
 * Lists product transactions through a repository-backed base view model and narrows them by
 * optional criteria. On each filter pass, OnEntityFilter appends to the shared
 * entityDataSourceRequest a date-range filter, then equality filters for user name, receipt type
 * and product id when each is set. Only after that does it hand over to the base implementation.
 * Only ProductId has a public setter; the other criteria are read-only from outside.
 */
using System;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductTransactions;

using Obmerio.Wpf.ViewModels;
using Obmerio.Wpf.ViewModels.ByRepository;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.ViewModels;

public class ListOfProductTransactionViewModel
  : ListOfViewModelR<Guid, Domain.ReportModels.ListOfProductTransaction, ProductTransactionDto, IProductTransactionAppService>
{
  /// <summary>
  /// Owned here and exposed read-only through DateRangeFilter; its Filters value is appended to the
  /// request as is, without wrapping.
  /// </summary>
  private DateRangeFilterViewModel dateRangeFilter = new DateRangeFilterViewModel();

  private static readonly string[] invoiceTypes = new string[] {
    "SalesInvoice",
    "TemporarySalesInvoice",
    "PurchaseInvoice",
    "TemporaryPurchaseInvoice",
    "SalesReturnInvoice",
    "PurchaseReturnInvoice"
  };

  /// <summary>
  /// Null means no product restriction; a value adds an equality filter on ProductId.
  /// </summary>
  private Guid? productId = null;

  private string? userName = null;

  private string? receiptType = null;


  public IAsyncCommand Edit { get; }

  public ListOfProductTransactionViewModel(IProductTransactionAppService dataService) : base(dataService)
  {
    ListTitleResourceKey = "ProductTransaction_ListTitle";
  }

  public DateRangeFilterViewModel DateRangeFilter { get => dateRangeFilter; }

  public Guid? ProductId { get => productId; set => productId = value; }

  public string? UserName { get => userName; }

  public string? ReceiptType { get => receiptType; }

  protected override async Task OnEntityFilter()
  {
    // Skipped when the date range has produced no filter, so an unset range leaves the request
    // without a date condition.
    if (DateRangeFilter.Filters != null)
    {
      entityDataSourceRequest.Filters.Add(DateRangeFilter.Filters);
    }

    // An empty string counts like null, so both leave user name unfiltered.
    if (!string.IsNullOrEmpty(UserName))
    {
      // Each criterion gets its own And group holding a single descriptor; a user name value u
      // yields a group with UserName IsEqualTo u, typed as string.
      var filterGroup = new CompositeFilterDescriptor
      {
        LogicalOperator = FilterCompositionLogicalOperator.And,
        FilterDescriptors = new FilterDescriptorCollection()
      };
      filterGroup.FilterDescriptors.Add(new FilterDescriptor(nameof(ProductTransactionDto.UserName), FilterOperator.IsEqualTo, UserName) { MemberType = typeof(string) });
      entityDataSourceRequest.Filters.Add(filterGroup);
    }

    if (!string.IsNullOrEmpty(ReceiptType))
    {
      var filterGroup = new CompositeFilterDescriptor
      {
        LogicalOperator = FilterCompositionLogicalOperator.And,
        FilterDescriptors = new FilterDescriptorCollection()
      };
      filterGroup.FilterDescriptors.Add(new FilterDescriptor(nameof(ProductTransactionDto.ReceiptType), FilterOperator.IsEqualTo, ReceiptType) { MemberType = typeof(string) });
      entityDataSourceRequest.Filters.Add(filterGroup);
    }

    if (ProductId.HasValue)
    {
      var filterGroup = new CompositeFilterDescriptor
      {
        LogicalOperator = FilterCompositionLogicalOperator.And,
        FilterDescriptors = new FilterDescriptorCollection()
      };
      // MemberType Guid types the comparison value to match the ProductId property, unlike the
      // string criteria above.
      filterGroup.FilterDescriptors.Add(new FilterDescriptor(nameof(ProductTransactionDto.ProductId), FilterOperator.IsEqualTo, ProductId.Value) { MemberType = typeof(Guid) });
      entityDataSourceRequest.Filters.Add(filterGroup);
    }

    // Runs after the criteria are appended, so the base implementation sees the request already
    // carrying them.
    await base.OnEntityFilter();

  }

}
