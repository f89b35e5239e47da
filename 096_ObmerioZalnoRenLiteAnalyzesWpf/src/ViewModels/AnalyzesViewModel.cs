/*
 * Shows one analysis report at a time as a grid of columns and rows, with an optional chart built
 * from the same rows. The constructor builds the report list, keeping only the types the current
 * user may open. Choosing a report through AnalyzeTypes, or a refresh from the date-range filter,
 * runs OnReadData. OnReadData moves itself onto the UI thread and clears the previous columns,
 * rows and chart. It then adds the columns for the chosen type, fetches rows for the filter's
 * dates and finally calls BuildChart. BuildChart takes the report's chart definition from
 * GetChartDefinition, reads the named properties of each row by reflection and turns them into
 * chart series, while SetChartTypeOptions decides which chart kinds are offered.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reflection;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using System.Windows.Threading;
using Obmerio.ZalnoRen.Lite.Analyzes.Application.Contracts.Analyzes;
using Obmerio.ZalnoRen.Lite.Analyzes.Application.Contracts.ReportDtos;
using Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Wpf.ViewModels;

/// <summary>
/// Holds no per-report fields of its own beyond Columns, Records, itemType and the chart state, and
/// OnReadData rebuilds all of them from scratch on every read.
/// </summary>
public class AnalyzesViewModel : ListOfViewModelBase
{
    /// <summary>
    /// Supplies the rows for every listed report except StockStatus, which instead uses the product
    /// service from HostManager. Every call here is given the start and end date read from
    /// DateRangeFilter.
    /// </summary>
    private readonly IAnalyzesAppService dataService;
    /// <summary>
    /// One category on a chart: Argument is the row's category value turned into a current-culture
    /// string, and Value is the row's number converted to double.
    /// </summary>
    public sealed record AnalyzeChartPoint(string Argument, double Value);
    /// <summary>
    /// One series per value member that produced at least one point. DisplayName is the localized
    /// text looked up with the property name as key.
    /// </summary>
    public sealed record AnalyzeChartSeries(string DisplayName, IReadOnlyList<AnalyzeChartPoint> Points);
    /// <summary>
    /// Names the row property used for the category axis and the numeric properties drawn as
    /// series. SupportsPie is only honoured when exactly one value member is given, and
    /// SupportsLine adds a line option.
    /// </summary>
    public sealed record AnalyzeChartDefinition(string ArgumentMember, bool SupportsLine = false, bool SupportsPie = false, params string[] ValueMembers)
    {
        /// <summary>
        /// Lets definitions list plain property names. A call with three strings cannot bind the
        /// second string to a bool, so it resolves here and both chart flags stay false, which
        /// leaves only the bar chart on offer.
        /// </summary>
        public AnalyzeChartDefinition(string argumentMember, params string[] valueMembers)
            : this(argumentMember, false, false, valueMembers)
        {
        }
    }

    /// <summary>
    /// Sets up the dialog, the date filter and the report list. No report is selected yet, so no
    /// data is read until AnalyzeTypes is set or the filter raises Refresh.
    /// </summary>
    public AnalyzesViewModel(IAnalyzesAppService dataService)
    {
        this.dataService = dataService;
        ListTitleResourceKey = "AnalyzesTitle";

        ListDialogOptions = new DialogOptions
        {
            Size = DialogSize.Full,
            Height = 760,
            Width = 1100
        };

        // The date range filter drives every date-based report. Its StartDate and EndDate are read
        // anew at the start of each OnReadData call.
        DateRangeFilter = new DateRangeFilterViewModel("notUsed", true);

        // Any refresh from the filter reloads whichever report is currently selected. It goes
        // through OnReadData directly rather than through the AnalyzeTypes setter.
        DateRangeFilter.Refresh += async (s, e) => await OnReadData();

        // Global Crud Buttons Hide
        ShowCloseButton = false;
        ShowEditButton = false;
        ShowDeleteButton = false;
        ShowDuplicateButton = false;
        ShowCreateButton = false;

        // The order of this array is the order in which the reports are offered. A type whose
        // permission check fails is left out entirely, so the user never sees a report they cannot
        // open. AnalyzeTypes.None is not in the array.
        List<CodeDisplayName<AnalyzeTypes>> reports = [];

        reports.AddRange(new[] { AnalyzeTypes.StockStatus,
                        AnalyzeTypes.ProductGroupSales,
                        AnalyzeTypes.ProductGroupBusinessAmountTotals,
                        AnalyzeTypes.ProductBrandSales,
                        AnalyzeTypes.ProductBrandBusinessAmountTotals,
                        AnalyzeTypes.CaseActions,
                        AnalyzeTypes.ProductSales,
                        AnalyzeTypes.CustomerTotals,
                        AnalyzeTypes.BusinessTotals,
                        AnalyzeTypes.BankTransactions,
                        AnalyzeTypes.BankAccountBalances,
                        AnalyzeTypes.InstallmentCollectionAnalysis,
                        AnalyzeTypes.CustomerInstallmentCollectionAnalysis,
                        AnalyzeTypes.SalesTrendAnalysis,
                        AnalyzeTypes.DailySalesTrendAnalysis,
                        AnalyzeTypes.SalesReportAnalysis,
                        AnalyzeTypes.PurchaseReportAnalysis,
                        AnalyzeTypes.ProductProfitMarginAnalysis }
            .Where(HasAnalyzePermission)
            .Select(type => new CodeDisplayName<AnalyzeTypes>(type, GetAnalyzeDisplayName(type), true)));

        // Copied once into a read-only list. The options reflect the permissions held when the
        // view model was built.
        ReportOptions = [.. reports];
    }

    /// <summary>
    /// Adds nothing to the base print preview and simply awaits it.
    /// </summary>
    protected override async Task OnPrintPreview(object? param)
    {
        await base.OnPrintPreview(param);
    }

    /// <summary>
    /// The currently selected report. It starts as the enum's default value, and that value drives
    /// the switch in OnReadData and the chart lookup in BuildChart.
    /// </summary>
    private AnalyzeTypes analyzeTypes;
    public AnalyzeTypes AnalyzeTypes
    {
        get { return analyzeTypes; }
        set
        {
            // Rejects a report the user lacks permission for, shows a warning and keeps the old
            // selection. None is let through so the selection can be cleared without a check.
            if (value != AnalyzeTypes.None && !HasAnalyzePermission(value))
            {
                OnNotify(L["AuthorizationFailedMessage"], MessageTypes.Warning);
                return;
            }

            // Reads only when the value actually changed, so picking the same report again does
            // not reload it. The read is started without awaiting, so the setter returns before
            // the rows arrive.
            if (SetProperty(ref analyzeTypes, value))
                OnReadData();
        }
    }

    public DateRangeFilterViewModel DateRangeFilter { get; set; }

    /// <summary>
    /// Filled only by the constructor and contains only the permitted report types.
    /// </summary>
    public IReadOnlyList<CodeDisplayName<AnalyzeTypes>> ReportOptions { get; }

    /// <summary>
    /// Set in each switch case to the CLR type of the rows just placed in Records, so it matches
    /// whichever report was loaded last.
    /// </summary>
    private Type itemType;

    /// <summary>
    /// Replaced by a new collection on every read rather than cleared. The getter returns the
    /// field, so bindings only see the new columns after OnPropertyChanged for Columns is raised.
    /// </summary>
    private ObservableCollection<Column> columns = [];
    public ObservableCollection<Column> Columns => columns;

    /// <summary>
    /// Stored as object so one grid binding can show any report's rows. This is also why the chart
    /// code reads values by reflection. It has no change notification of its own, so OnReadData
    /// raises it by hand.
    /// </summary>
    public ObservableCollection<Object> Records { get; set; }

    /// <summary>
    /// Cleared by ClearChart and refilled by BuildChart. It is never replaced, so bindings to it
    /// stay attached.
    /// </summary>
    public ObservableCollection<AnalyzeChartSeries> ChartSeries { get; } = [];

    /// <summary>
    /// Rebuilt by SetChartTypeOptions for each report that has a chart definition. It is empty for
    /// reports without a chart.
    /// </summary>
    public ObservableCollection<CodeDisplayName<AnalyzeChartTypes>> ChartTypeOptions { get; } = [];

    private AnalyzeChartTypes selectedChartType;
    /// <summary>
    /// Kept across reads when the next report still offers the same chart kind, and otherwise reset
    /// to Bar by SetChartTypeOptions.
    /// </summary>
    public AnalyzeChartTypes SelectedChartType
    {
        get { return selectedChartType; }
        set { SetProperty(ref selectedChartType, value); }
    }

    private string chartTitle;
    /// <summary>
    /// Set to the report's display name by BuildChart and cleared to null by ClearChart.
    /// </summary>
    public string ChartTitle
    {
        get { return chartTitle; }
        private set { SetProperty(ref chartTitle, value); }
    }

    private bool isChartVisible;
    /// <summary>
    /// True only when BuildChart produced at least one series. It is reset to false at the start of
    /// every read.
    /// </summary>
    public bool IsChartVisible
    {
        get { return isChartVisible; }
        private set { SetProperty(ref isChartVisible, value); }
    }

    /// <summary>
    /// Loads the selected report: it resets the state, declares the columns, fetches the rows, then
    /// builds the chart. Any exception during the fetch or mapping is caught and reported as a read
    /// error instead of being thrown to the caller.
    /// </summary>
    public override async Task OnReadData()
    {
        // When an application dispatcher exists and the caller is on another thread, the whole
        // read is run again on the UI thread. Unwrap turns the Task<Task> from InvokeAsync into
        // the inner read, so the await covers the full load. Without an application the method
        // runs on the calling thread.
        if (System.Windows.Application.Current?.Dispatcher is Dispatcher dispatcher && !dispatcher.CheckAccess())
        {
            await dispatcher.InvokeAsync(() => OnReadData()).Task.Unwrap();
            return;
        }

        IsLoading = true;

        try
        {
            // Both dates are captured before any await, so every service call in one read uses the
            // same range even if the filter changes meanwhile.
            var startDate = DateRangeFilter.StartDate;
            var endDate = DateRangeFilter.EndDate;
            // Clears the previous report before anything else. If the permission check, a failed
            // response or None stops the read, no stale rows, columns or chart from an earlier
            // report remain.
            Records = null;
            columns = [];
            ClearChart();

            // Checked again here because the date filter's Refresh reaches this method without
            // going through the AnalyzeTypes setter. A denied report ends with an empty grid.
            if (AnalyzeTypes != AnalyzeTypes.None && !HasAnalyzePermission(AnalyzeTypes))
            {
                OnPropertyChanged(nameof(Columns));
                OnPropertyChanged(nameof(Records));
                return;
            }

            // Each case follows the same steps: add the columns, raise Columns, await one service
            // call, stop on failure, then wrap the rows and note their type. None and any type
            // without a case fall through, so Records stays null and no chart is built.
            switch (AnalyzeTypes)
            {
                // Stock status is built from the product list rather than from an analysis call,
                // so it ignores the date range. GetChartDefinition has no entry for it, so it has
                // no chart.
                case AnalyzeTypes.StockStatus:
                    {
                        columns.AddDataColumn(nameof(StockStatusRecord.ProductCode), isHidden: false);
                        columns.AddDataColumn(nameof(StockStatusRecord.ProductName), isHidden: false);
                        columns.AddDataColumn(nameof(StockStatusRecord.ProductGroupName), isHidden: false);
                        columns.AddDataColumn(nameof(StockStatusRecord.ProductBrandName), isHidden: false);
                        columns.AddDataColumn(nameof(StockStatusRecord.UnitTypeName), isHidden: false);
                        columns.AddNumericColumn(nameof(StockStatusRecord.InputQuantity), isHidden: false);
                        columns.AddNumericColumn(nameof(StockStatusRecord.OutputQuantity), isHidden: false);
                        columns.AddNumericColumn(nameof(StockStatusRecord.BalanceQuantity), isHidden: false);
                        columns.AddNumericColumn(nameof(StockStatusRecord.BuyPrice), isHidden: false);
                        columns.AddNumericColumn(nameof(StockStatusRecord.Price1), isHidden: false);
                        columns.AddNumericColumn(nameof(StockStatusRecord.TotalBuyAmountOfStock), isHidden: false);
                        columns.AddNumericColumn(nameof(StockStatusRecord.TotalSellAmountOfStock), isHidden: false);
                        columns.AddNumericColumn(nameof(StockStatusRecord.TotalBalanceAmountOfStock), isHidden: false);
                        // Raised before the await, so the column headers appear while the rows are
                        // still loading.
                        OnPropertyChanged(nameof(Columns));

                        var result = await HostManager.GetRequiredService<IProductAppService>().GetDetailListAsync();
                        // When the response reports failure the method returns at once. In that
                        // case Records is not raised and BuildChart does not run.
                        if (!result.TryEnsureSuccess(out List<ProductDto> items))
                            return;

                        // Rows are sorted by product name and mapped through
                        // CreateStockStatusRecord, which also localizes the unit type.
                        Records = new(items.OrderBy(o => o.ProductName)
                            .Select(CreateStockStatusRecord));
                        itemType = typeof(StockStatusRecord);
                    }

                    break;

                // Shows one name column and one total column. Its chart uses the group name as
                // category with a single value, so pie is offered as well as bar.
                case AnalyzeTypes.ProductGroupSales:
                    {
                        columns.AddDataColumn(nameof(ProductGroupTotals.ProductGroupName), isHidden: false);
                        columns.AddNumericColumn(nameof(ProductGroupTotals.GroupTotal), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetProductGroupTotalsAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<ProductGroupTotals> result))
                            return;

                        Records = new(result);
                        itemType = typeof(ProductGroupTotals);
                    }

                    break;

                case AnalyzeTypes.ProductGroupBusinessAmountTotals:
                    {
                        // IsActive is added as a plain data column, and the chart for this report
                        // does not use it.
                        columns.AddDataColumn(nameof(ProductGroupBusinessAmountTotals.GroupName), isHidden: false);
                        columns.AddDataColumn(nameof(ProductGroupBusinessAmountTotals.IsActive), isHidden: false);
                        columns.AddNumericColumn(nameof(ProductGroupBusinessAmountTotals.BuyingAmount), isHidden: false);
                        columns.AddNumericColumn(nameof(ProductGroupBusinessAmountTotals.SellingAmount), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetProductGroupBusinessAmountTotalsAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<ProductGroupBusinessAmountTotals> result))
                            return;

                        Records = new(result);
                        itemType = typeof(ProductGroupBusinessAmountTotals);
                    }

                    break;

                // Mirrors the product group business amounts report but groups by brand. Its chart
                // draws buying and selling amounts as two bar series.
                case AnalyzeTypes.ProductBrandBusinessAmountTotals:
                    {
                        columns.AddDataColumn(nameof(ProductBrandBusinessAmountTotals.BrandName), isHidden: false);
                        columns.AddDataColumn(nameof(ProductBrandBusinessAmountTotals.IsActive), isHidden: false);
                        columns.AddNumericColumn(nameof(ProductBrandBusinessAmountTotals.BuyingAmount), isHidden: false);
                        columns.AddNumericColumn(nameof(ProductBrandBusinessAmountTotals.SellingAmount), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetProductBrandBusinessAmountTotalsAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<ProductBrandBusinessAmountTotals> result))
                            return;

                        Records = new(result);
                        itemType = typeof(ProductBrandBusinessAmountTotals);
                    }

                    break;

                // Mirrors product group sales for brands. It has a single value member, so pie is
                // also offered.
                case AnalyzeTypes.ProductBrandSales:
                    {
                        columns.AddDataColumn(nameof(ProductBrandTotals.ProductBrandName), isHidden: false);
                        columns.AddNumericColumn(nameof(ProductBrandTotals.BrandTotal), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetProductBrandTotalsAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<ProductBrandTotals> result))
                            return;

                        Records = new(result);
                        itemType = typeof(ProductBrandTotals);
                    }

                    break;

                // UnitPrice appears in the grid only. The chart draws TotalQuantity and
                // TotalAmount per product.
                case AnalyzeTypes.ProductSales:
                    {
                        columns.AddDataColumn(nameof(ProductTotals.ProductName), isHidden: false);
                        columns.AddNumericColumn(nameof(ProductTotals.UnitPrice), isHidden: false);
                        columns.AddNumericColumn(nameof(ProductTotals.TotalQuantity), isHidden: false);
                        columns.AddNumericColumn(nameof(ProductTotals.TotalAmount), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetProductTotalsAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<ProductTotals> result))
                            return;

                        Records = new(result);
                        itemType = typeof(ProductTotals);
                    }

                    break;

                case AnalyzeTypes.CaseActions:
                    {
                        // The raw transaction type is kept as a hidden column next to its visible
                        // name. The chart uses the name as its category.
                        columns.AddDataColumn(nameof(CaseTransactionTypeTotalsDto.TransactionType), isHidden: true);
                        columns.AddDataColumn(nameof(CaseTransactionTypeTotalsDto.TransactionTypeName), isHidden: false);
                        columns.AddNumericColumn(nameof(CaseTransactionTypeTotalsDto.TotalDebt), isHidden: false);
                        columns.AddNumericColumn(nameof(CaseTransactionTypeTotalsDto.TotalReceivable), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetCaseTransactionTypeTotalsAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<CaseTransactionTypeTotalsDto> result))
                            return;

                        Records = new(result);
                        itemType = typeof(CaseTransactionTypeTotalsDto);
                    }

                    break;

                // The receipt and payment type codes stay hidden, while their names are shown. The
                // chart draws Total per CustomerName as one series, so pie is available.
                case AnalyzeTypes.CustomerTotals:
                    {
                        columns.AddDataColumn(nameof(CustomerTotalsDto.CustomerName), isHidden: false);
                        columns.AddDataColumn(nameof(CustomerTotalsDto.ReceiptType), isHidden: true);
                        columns.AddDataColumn(nameof(CustomerTotalsDto.ReceiptTypeName), isHidden: false);
                        columns.AddDataColumn(nameof(CustomerTotalsDto.PaymentType), isHidden: true);
                        columns.AddDataColumn(nameof(CustomerTotalsDto.PaymentTypeName), isHidden: false);
                        columns.AddNumericColumn(nameof(CustomerTotalsDto.Total), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetCustomerTotalsAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<CustomerTotalsDto> result))
                            return;

                        Records = new(result);
                        itemType = typeof(CustomerTotalsDto);
                    }

                    break;

                // The chart groups Total by ReceiptTypeName alone, so rows with the same receipt
                // type but different payment types become separate points with the same label.
                case AnalyzeTypes.BusinessTotals:
                    {
                        columns.AddDataColumn(nameof(BusinessTotalsDto.ReceiptType), isHidden: true);
                        columns.AddDataColumn(nameof(BusinessTotalsDto.ReceiptTypeName), isHidden: false);
                        columns.AddDataColumn(nameof(BusinessTotalsDto.PaymentType), isHidden: true);
                        columns.AddDataColumn(nameof(BusinessTotalsDto.PaymentTypeName), isHidden: false);
                        columns.AddNumericColumn(nameof(BusinessTotalsDto.Total), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetBusinessTotalsAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<BusinessTotalsDto> result))
                            return;

                        Records = new(result);
                        itemType = typeof(BusinessTotalsDto);
                    }

                    break;

                // Shows a detailed transaction list with many text and date columns.
                // GetChartDefinition has no entry for this type, so no chart is built.
                case AnalyzeTypes.BankTransactions:
                    {
                        columns.AddDataColumn(nameof(BankTransactionReport.AccountCode), isHidden: false);
                        columns.AddDataColumn(nameof(BankTransactionReport.AccountName), isHidden: false);
                        columns.AddDataColumn(nameof(BankTransactionReport.TransactionNo), isHidden: false);
                        columns.AddDataColumn(nameof(BankTransactionReport.TransactionTypeCode), isHidden: false);
                        columns.AddDataColumn(nameof(BankTransactionReport.DirectionCode), isHidden: false);
                        columns.AddDataColumn(nameof(BankTransactionReport.StatusCode), isHidden: false);
                        columns.AddDataColumn(nameof(BankTransactionReport.TransactionDate), isHidden: false);
                        columns.AddDataColumn(nameof(BankTransactionReport.ValueDate), isHidden: false);
                        columns.AddNumericColumn(nameof(BankTransactionReport.Amount), isHidden: false);
                        columns.AddNumericColumn(nameof(BankTransactionReport.BankInput), isHidden: false);
                        columns.AddNumericColumn(nameof(BankTransactionReport.BankOutput), isHidden: false);
                        columns.AddNumericColumn(nameof(BankTransactionReport.BankBalance), isHidden: false);
                        columns.AddDataColumn(nameof(BankTransactionReport.CurrencyType), isHidden: false);
                        columns.AddDataColumn(nameof(BankTransactionReport.ReconciliationStatusCode), isHidden: false);
                        columns.AddDataColumn(nameof(BankTransactionReport.StatementReferenceNo), isHidden: false);
                        columns.AddDataColumn(nameof(BankTransactionReport.RelatedEntityType), isHidden: false);
                        columns.AddDataColumn(nameof(BankTransactionReport.Description), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetBankTransactionReportAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<BankTransactionReport> result))
                            return;

                        Records = new(result);
                        itemType = typeof(BankTransactionReport);
                    }

                    break;

                // Its chart uses AccountName as category and draws up to four series: opening,
                // input, output and closing balance.
                case AnalyzeTypes.BankAccountBalances:
                    {
                        columns.AddDataColumn(nameof(BankAccountBalanceReport.AccountCode), isHidden: false);
                        columns.AddDataColumn(nameof(BankAccountBalanceReport.AccountName), isHidden: false);
                        columns.AddDataColumn(nameof(BankAccountBalanceReport.AccountTypeCode), isHidden: false);
                        columns.AddDataColumn(nameof(BankAccountBalanceReport.CurrencyType), isHidden: false);
                        columns.AddDataColumn(nameof(BankAccountBalanceReport.IBAN), isHidden: false);
                        columns.AddDataColumn(nameof(BankAccountBalanceReport.AccountNo), isHidden: false);
                        columns.AddNumericColumn(nameof(BankAccountBalanceReport.OpeningBalance), isHidden: false);
                        columns.AddNumericColumn(nameof(BankAccountBalanceReport.PeriodInput), isHidden: false);
                        columns.AddNumericColumn(nameof(BankAccountBalanceReport.PeriodOutput), isHidden: false);
                        columns.AddNumericColumn(nameof(BankAccountBalanceReport.ClosingBalance), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetBankAccountBalanceReportAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<BankAccountBalanceReport> result))
                            return;

                        Records = new(result);
                        itemType = typeof(BankAccountBalanceReport);
                    }

                    break;

                // The status code is hidden and its name is visible. HasPromissoryNote and
                // InstallmentCount are shown in the grid but not charted.
                case AnalyzeTypes.InstallmentCollectionAnalysis:
                    {
                        columns.AddDataColumn(nameof(InstallmentCollectionAnalysis.InstallmentStatus), isHidden: true);
                        columns.AddDataColumn(nameof(InstallmentCollectionAnalysis.InstallmentStatusName), isHidden: false);
                        columns.AddDataColumn(nameof(InstallmentCollectionAnalysis.HasPromissoryNote), isHidden: false);
                        columns.AddNumericColumn(nameof(InstallmentCollectionAnalysis.InstallmentCount), isHidden: false);
                        columns.AddNumericColumn(nameof(InstallmentCollectionAnalysis.TotalAmount), isHidden: false);
                        columns.AddNumericColumn(nameof(InstallmentCollectionAnalysis.PaidAmount), isHidden: false);
                        columns.AddNumericColumn(nameof(InstallmentCollectionAnalysis.RemainingAmount), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetInstallmentCollectionAnalysisAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<InstallmentCollectionAnalysis> result))
                            return;

                        Records = new(result);
                        itemType = typeof(InstallmentCollectionAnalysis);
                    }

                    break;

                // Shares its permission with the overall installment report. The chart groups by
                // CustomerName, while CustomerId and the status code stay hidden.
                case AnalyzeTypes.CustomerInstallmentCollectionAnalysis:
                    {
                        columns.AddDataColumn(nameof(CustomerInstallmentCollectionAnalysis.CustomerId), isHidden: true);
                        columns.AddDataColumn(nameof(CustomerInstallmentCollectionAnalysis.CustomerCode), isHidden: false);
                        columns.AddDataColumn(nameof(CustomerInstallmentCollectionAnalysis.CustomerName), isHidden: false);
                        columns.AddDataColumn(nameof(CustomerInstallmentCollectionAnalysis.InstallmentStatus), isHidden: true);
                        columns.AddDataColumn(nameof(CustomerInstallmentCollectionAnalysis.InstallmentStatusName), isHidden: false);
                        columns.AddDataColumn(nameof(CustomerInstallmentCollectionAnalysis.HasPromissoryNote), isHidden: false);
                        columns.AddNumericColumn(nameof(CustomerInstallmentCollectionAnalysis.InstallmentCount), isHidden: false);
                        columns.AddNumericColumn(nameof(CustomerInstallmentCollectionAnalysis.TotalAmount), isHidden: false);
                        columns.AddNumericColumn(nameof(CustomerInstallmentCollectionAnalysis.PaidAmount), isHidden: false);
                        columns.AddNumericColumn(nameof(CustomerInstallmentCollectionAnalysis.RemainingAmount), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetCustomerInstallmentCollectionAnalysisAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<CustomerInstallmentCollectionAnalysis> result))
                            return;

                        Records = new(result);
                        itemType = typeof(CustomerInstallmentCollectionAnalysis);
                    }

                    break;

                // Both trend reports share the same columns and row type and differ only in which
                // service method supplies the rows.
                case AnalyzeTypes.SalesTrendAnalysis:
                case AnalyzeTypes.DailySalesTrendAnalysis:
                    {
                        columns.AddDataColumn(nameof(SalesTrendAnalysis.Period), isHidden: false);
                        columns.AddNumericColumn(nameof(SalesTrendAnalysis.SalesCount), isHidden: false);
                        columns.AddNumericColumn(nameof(SalesTrendAnalysis.SalesAmount), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        // For example, DailySalesTrendAnalysis takes the daily call and
                        // SalesTrendAnalysis takes the other one. Either way the rows are the same
                        // SalesTrendAnalysis type.
                        var response = AnalyzeTypes == AnalyzeTypes.DailySalesTrendAnalysis
                            ? await dataService.GetDailySalesTrendAnalysisAsync(startDate, endDate)
                            : await dataService.GetSalesTrendAnalysisAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<SalesTrendAnalysis> result))
                            return;

                        Records = new(result);
                        itemType = typeof(SalesTrendAnalysis);
                    }

                    break;

                // A line-level sales listing, and GetChartDefinition has no entry for it, so no
                // chart is built. CostAmount and ProfitAmount come from the service as they are.
                case AnalyzeTypes.SalesReportAnalysis:
                    {
                        columns.AddDataColumn(nameof(SalesReportAnalysis.TransactionDate), isHidden: false);
                        columns.AddDataColumn(nameof(SalesReportAnalysis.ProductName), isHidden: false);
                        columns.AddNumericColumn(nameof(SalesReportAnalysis.BuyPrice), isHidden: false);
                        columns.AddNumericColumn(nameof(SalesReportAnalysis.UnitPrice), isHidden: false);
                        columns.AddNumericColumn(nameof(SalesReportAnalysis.Quantity), isHidden: false);
                        columns.AddNumericColumn(nameof(SalesReportAnalysis.Total), isHidden: false);
                        columns.AddNumericColumn(nameof(SalesReportAnalysis.CostAmount), isHidden: false);
                        columns.AddNumericColumn(nameof(SalesReportAnalysis.ProfitAmount), isHidden: false);
                        columns.AddDataColumn(nameof(SalesReportAnalysis.UserName), isHidden: false);
                        columns.AddDataColumn(nameof(SalesReportAnalysis.CustomerName), isHidden: false);
                        columns.AddDataColumn(nameof(SalesReportAnalysis.ProductGroupName), isHidden: false);
                        columns.AddDataColumn(nameof(SalesReportAnalysis.Remark), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetSalesReportAnalysisAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<SalesReportAnalysis> result))
                            return;

                        Records = new(result);
                        itemType = typeof(SalesReportAnalysis);
                    }

                    break;

                // Uses the same column layout as the sales report, including CustomerName, but
                // reads purchase rows. It has no chart either.
                case AnalyzeTypes.PurchaseReportAnalysis:
                    {
                        columns.AddDataColumn(nameof(PurchaseReportAnalysis.TransactionDate), isHidden: false);
                        columns.AddDataColumn(nameof(PurchaseReportAnalysis.ProductName), isHidden: false);
                        columns.AddNumericColumn(nameof(PurchaseReportAnalysis.BuyPrice), isHidden: false);
                        columns.AddNumericColumn(nameof(PurchaseReportAnalysis.UnitPrice), isHidden: false);
                        columns.AddNumericColumn(nameof(PurchaseReportAnalysis.Quantity), isHidden: false);
                        columns.AddNumericColumn(nameof(PurchaseReportAnalysis.Total), isHidden: false);
                        columns.AddNumericColumn(nameof(PurchaseReportAnalysis.CostAmount), isHidden: false);
                        columns.AddNumericColumn(nameof(PurchaseReportAnalysis.ProfitAmount), isHidden: false);
                        columns.AddDataColumn(nameof(PurchaseReportAnalysis.UserName), isHidden: false);
                        columns.AddDataColumn(nameof(PurchaseReportAnalysis.CustomerName), isHidden: false);
                        columns.AddDataColumn(nameof(PurchaseReportAnalysis.ProductGroupName), isHidden: false);
                        columns.AddDataColumn(nameof(PurchaseReportAnalysis.Remark), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetPurchaseReportAnalysisAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<PurchaseReportAnalysis> result))
                            return;

                        Records = new(result);
                        itemType = typeof(PurchaseReportAnalysis);
                    }

                    break;

                // ProfitMarginRate and TotalQuantity appear only in the grid. The chart draws
                // sales, cost and profit amount per product.
                case AnalyzeTypes.ProductProfitMarginAnalysis:
                    {
                        columns.AddDataColumn(nameof(ProductProfitMarginAnalysis.ProductName), isHidden: false);
                        columns.AddNumericColumn(nameof(ProductProfitMarginAnalysis.TotalQuantity), isHidden: false);
                        columns.AddNumericColumn(nameof(ProductProfitMarginAnalysis.SalesAmount), isHidden: false);
                        columns.AddNumericColumn(nameof(ProductProfitMarginAnalysis.CostAmount), isHidden: false);
                        columns.AddNumericColumn(nameof(ProductProfitMarginAnalysis.ProfitAmount), isHidden: false);
                        columns.AddNumericColumn(nameof(ProductProfitMarginAnalysis.ProfitMarginRate), isHidden: false);
                        OnPropertyChanged(nameof(Columns));

                        var response = await dataService.GetProductProfitMarginAnalysisAsync(startDate, endDate);
                        if (!response.TryEnsureSuccess(out List<ProductProfitMarginAnalysis> result))
                            return;

                        Records = new(result);
                        itemType = typeof(ProductProfitMarginAnalysis);
                    }

                    break;
            }

            // Records has no automatic notification, so this single raise publishes the new rows,
            // or null for None, after the switch.
            OnPropertyChanged(nameof(Records));
            // Runs after Records is set because it reads the rows just loaded. It does nothing for
            // reports without a definition or with no rows.
            BuildChart();
        }
        catch (Exception)
        {
            // The error message is shown instead of throwing. Columns already added and any partly
            // reset chart stay as they are.
            IsLoading = false;
            OnNotify(L["ReadDataFailedMessage"], MessageTypes.Error);
        }

        IsLoading = false;

        await Task.CompletedTask;
    }

    /// <summary>
    /// Builds one series per value member from the current Records, using the definition for the
    /// current AnalyzeTypes. It relies on ClearChart having emptied ChartSeries earlier in the same
    /// read, because this method only adds.
    /// </summary>
    private void BuildChart()
    {
        var definition = GetChartDefinition(AnalyzeTypes);
        // No definition, no rows or an empty list leaves the chart hidden and the chart-type
        // options empty.
        if (definition is null || Records is null || Records.Count == 0)
            return;

        // The chart-type options are set before the series are added, so a valid SelectedChartType
        // exists when the series appear.
        SetChartTypeOptions(definition);

        foreach (var valueMember in definition.ValueMembers)
        {
            // Rows whose values are missing, null or not convertible are skipped. For example, 10
            // rows with 2 null totals give a series of 8 points.
            var points = Records.Cast<object>()
                .Select(record => CreateChartPoint(record, definition.ArgumentMember, valueMember))
                .Where(point => point is not null)
                .ToList()!;

            // A value member with no usable points gets no series, so the series count can be
            // smaller than the number of value members.
            if (points.Count > 0)
                ChartSeries.Add(new AnalyzeChartSeries(L[valueMember], points));
        }

        ChartTitle = GetAnalyzeDisplayName(AnalyzeTypes);
        // Visible only if at least one series exists. A definition whose every point was dropped
        // leaves the chart hidden.
        IsChartVisible = ChartSeries.Count > 0;
    }

    /// <summary>
    /// Runs at the start of every read so a report without a chart does not keep the previous
    /// report's chart.
    /// </summary>
    private void ClearChart()
    {
        ChartSeries.Clear();
        ChartTypeOptions.Clear();
        ChartTitle = null;
        IsChartVisible = false;
    }

    /// <summary>
    /// Offers Bar for every report with a chart, Line when SupportsLine is set, and Pie only for a
    /// single-value definition with SupportsPie. For example, SalesTrendAnalysis gives Bar and
    /// Line, and ProductGroupSales gives Bar and Pie.
    /// </summary>
    private void SetChartTypeOptions(AnalyzeChartDefinition definition)
    {
        // Saved before the list is cleared so the user's choice can carry over to the next report.
        var previousChartType = SelectedChartType;
        ChartTypeOptions.Clear();
        ChartTypeOptions.Add(new CodeDisplayName<AnalyzeChartTypes>(AnalyzeChartTypes.Bar, L["BarChart"], true));

        if (definition.SupportsLine)
            ChartTypeOptions.Add(new CodeDisplayName<AnalyzeChartTypes>(AnalyzeChartTypes.Line, L["LineChart"], true));

        if (definition.SupportsPie && definition.ValueMembers.Length == 1)
            ChartTypeOptions.Add(new CodeDisplayName<AnalyzeChartTypes>(AnalyzeChartTypes.Pie, L["PieChart"], true));

        // Keeps the earlier choice only if it is still offered. Otherwise it falls back to Bar, so
        // going from a pie for ProductGroupSales to SalesTrendAnalysis shows bars.
        SelectedChartType = ChartTypeOptions.Any(option => option.Code == previousChartType)
            ? previousChartType
            : AnalyzeChartTypes.Bar;
    }

    /// <summary>
    /// Reads the category and value from any row by public instance property name, because Records
    /// holds rows of many types as object. It returns null when a property is missing, either value
    /// is null, or the value cannot become a double.
    /// </summary>
    private static AnalyzeChartPoint? CreateChartPoint(object record, string argumentMember, string valueMember)
    {
        var recordType = record.GetType();
        var argumentProperty = recordType.GetProperty(argumentMember, BindingFlags.Instance | BindingFlags.Public);
        var valueProperty = recordType.GetProperty(valueMember, BindingFlags.Instance | BindingFlags.Public);

        // A missing property gives null from the ?. access and a null value fails the pattern, so
        // both cases return null instead of throwing.
        if (argumentProperty?.GetValue(record) is not { } argument ||
            valueProperty?.GetValue(record) is not { } value)
        {
            return null;
        }

        try
        {
            // The category is formatted with the current culture. A decimal such as 1234.5 becomes
            // the double 1234.5, and a DateTime category becomes its current-culture text.
            return new AnalyzeChartPoint(Convert.ToString(argument, CultureInfo.CurrentCulture),
                Convert.ToDouble(value, CultureInfo.CurrentCulture));
        }
        catch (Exception ex) when (ex is FormatException or InvalidCastException or OverflowException)
        {
            // Only format, cast and overflow errors are turned into a skipped point. Any other
            // exception propagates to the catch in OnReadData.
            return null;
        }
    }

    /// <summary>
    /// Maps each report type to the row properties its chart uses. StockStatus, BankTransactions,
    /// SalesReportAnalysis, PurchaseReportAnalysis and None return null, so they get no chart. The
    /// names must match public properties of the rows loaded in OnReadData, or CreateChartPoint
    /// drops every point.
    /// </summary>
    private static AnalyzeChartDefinition? GetChartDefinition(AnalyzeTypes analyzeType)
    {
        return analyzeType switch
        {
            AnalyzeTypes.ProductGroupSales => new AnalyzeChartDefinition(
                nameof(ProductGroupTotals.ProductGroupName),
                SupportsPie: true,
                ValueMembers: nameof(ProductGroupTotals.GroupTotal)),
            AnalyzeTypes.ProductGroupBusinessAmountTotals => new AnalyzeChartDefinition(
                nameof(ProductGroupBusinessAmountTotals.GroupName),
                nameof(ProductGroupBusinessAmountTotals.BuyingAmount),
                nameof(ProductGroupBusinessAmountTotals.SellingAmount)),
            AnalyzeTypes.ProductBrandSales => new AnalyzeChartDefinition(
                nameof(ProductBrandTotals.ProductBrandName),
                SupportsPie: true,
                ValueMembers: nameof(ProductBrandTotals.BrandTotal)),
            AnalyzeTypes.ProductBrandBusinessAmountTotals => new AnalyzeChartDefinition(
                nameof(ProductBrandBusinessAmountTotals.BrandName),
                nameof(ProductBrandBusinessAmountTotals.BuyingAmount),
                nameof(ProductBrandBusinessAmountTotals.SellingAmount)),
            AnalyzeTypes.ProductSales => new AnalyzeChartDefinition(
                nameof(ProductTotals.ProductName),
                nameof(ProductTotals.TotalQuantity),
                nameof(ProductTotals.TotalAmount)),
            AnalyzeTypes.CaseActions => new AnalyzeChartDefinition(
                nameof(CaseTransactionTypeTotalsDto.TransactionTypeName),
                nameof(CaseTransactionTypeTotalsDto.TotalDebt),
                nameof(CaseTransactionTypeTotalsDto.TotalReceivable)),
            AnalyzeTypes.CustomerTotals => new AnalyzeChartDefinition(
                nameof(CustomerTotalsDto.CustomerName),
                SupportsPie: true,
                ValueMembers: nameof(CustomerTotalsDto.Total)),
            AnalyzeTypes.BusinessTotals => new AnalyzeChartDefinition(
                nameof(BusinessTotalsDto.ReceiptTypeName),
                SupportsPie: true,
                ValueMembers: nameof(BusinessTotalsDto.Total)),
            AnalyzeTypes.BankAccountBalances => new AnalyzeChartDefinition(
                nameof(BankAccountBalanceReport.AccountName),
                nameof(BankAccountBalanceReport.OpeningBalance),
                nameof(BankAccountBalanceReport.PeriodInput),
                nameof(BankAccountBalanceReport.PeriodOutput),
                nameof(BankAccountBalanceReport.ClosingBalance)),
            AnalyzeTypes.InstallmentCollectionAnalysis => new AnalyzeChartDefinition(
                nameof(InstallmentCollectionAnalysis.InstallmentStatusName),
                nameof(InstallmentCollectionAnalysis.TotalAmount),
                nameof(InstallmentCollectionAnalysis.PaidAmount),
                nameof(InstallmentCollectionAnalysis.RemainingAmount)),
        AnalyzeTypes.CustomerInstallmentCollectionAnalysis => new AnalyzeChartDefinition(
                nameof(CustomerInstallmentCollectionAnalysis.CustomerName),
                nameof(CustomerInstallmentCollectionAnalysis.TotalAmount),
                nameof(CustomerInstallmentCollectionAnalysis.PaidAmount),
                nameof(CustomerInstallmentCollectionAnalysis.RemainingAmount)),
            AnalyzeTypes.SalesTrendAnalysis => new AnalyzeChartDefinition(
                nameof(SalesTrendAnalysis.Period),
                SupportsLine: true,
                ValueMembers: [nameof(SalesTrendAnalysis.SalesCount), nameof(SalesTrendAnalysis.SalesAmount)]),
            AnalyzeTypes.DailySalesTrendAnalysis => new AnalyzeChartDefinition(
                nameof(SalesTrendAnalysis.Period),
                SupportsLine: true,
                ValueMembers: [nameof(SalesTrendAnalysis.SalesCount), nameof(SalesTrendAnalysis.SalesAmount)]),
            AnalyzeTypes.ProductProfitMarginAnalysis => new AnalyzeChartDefinition(
                nameof(ProductProfitMarginAnalysis.ProductName),
                nameof(ProductProfitMarginAnalysis.SalesAmount),
                nameof(ProductProfitMarginAnalysis.CostAmount),
                nameof(ProductProfitMarginAnalysis.ProfitAmount)),
            _ => null
        };
    }

    /// <summary>
    /// Used by the constructor's filter, the AnalyzeTypes setter and OnReadData. A type with no
    /// permission name, such as None, is always allowed.
    /// </summary>
    private bool HasAnalyzePermission(AnalyzeTypes analyzeType)
    {
        var permissionName = GetAnalyzePermissionName(analyzeType);
        // A null or empty name passes without asking CurrentUser. Otherwise the user must hold
        // exactly the name from GetAnalyzePermissionName.
        return string.IsNullOrEmpty(permissionName) || CurrentUser.HasPermission(permissionName);
    }

    /// <summary>
    /// Copies product fields into the grid row, renaming the three total amounts to their OfStock
    /// properties. The unit type code is turned into localized text through GetUnitTypeResourceKey.
    /// </summary>
    private StockStatusRecord CreateStockStatusRecord(ProductDto item) => new()
    {
        ProductCode = item.ProductCode,
        ProductName = item.ProductName,
        ProductGroupName = item.ProductGroupName,
        ProductBrandName = item.ProductBrandName,
        UnitTypeName = L[GetUnitTypeResourceKey(item.UnitType)],
        InputQuantity = item.InputQuantity,
        OutputQuantity = item.OutputQuantity,
        BalanceQuantity = item.BalanceQuantity,
        BuyPrice = item.BuyPrice,
        Price1 = item.Price1,
        TotalBuyAmountOfStock = item.TotalBuyAmount,
        TotalSellAmountOfStock = item.TotalSellAmount,
        TotalBalanceAmountOfStock = item.TotalBalanceAmount
    };

    /// <summary>
    /// Maps a unit code to its resource key with case-sensitive matching. "kg" maps to
    /// UnitType_Kilogram, while "KG", null or any unknown code maps to UnitType_Invalid.
    /// </summary>
    private static string GetUnitTypeResourceKey(string unitType)
    {
        return unitType switch
        {
            "m" => "UnitType_Metre",
            "P" => "UnitType_Piece",
            "kg" => "UnitType_Kilogram",
            "g" => "UnitType_Gram",
            _ => "UnitType_Invalid",
        };
    }

    /// <summary>
    /// The installment pair shares one permission name, and so does the trend pair, so granting one
    /// report of a pair also grants the other. Types without a case, such as None, get null.
    /// </summary>
    private static string? GetAnalyzePermissionName(AnalyzeTypes analyzeType)
    {
        return analyzeType switch
        {
            AnalyzeTypes.StockStatus => "StockStatus",
            AnalyzeTypes.ProductGroupSales => "AnalyzeProductGroupSales",
            AnalyzeTypes.ProductGroupBusinessAmountTotals => "AnalyzeProductGroupBusinessAmountTotals",
            AnalyzeTypes.ProductBrandSales => "AnalyzeProductBrandSales",
            AnalyzeTypes.ProductBrandBusinessAmountTotals => "AnalyzeProductBrandBusinessAmountTotals",
            AnalyzeTypes.CaseActions => "AnalyzeCaseActions",
            AnalyzeTypes.ProductSales => "AnalyzeProductSales",
            AnalyzeTypes.CustomerTotals => "AnalyzeCustomerTotals",
            AnalyzeTypes.BusinessTotals => "AnalyzeBusinessTotals",
            AnalyzeTypes.BankTransactions => "AnalyzeBankTransactions",
            AnalyzeTypes.BankAccountBalances => "AnalyzeBankAccountBalances",
            AnalyzeTypes.InstallmentCollectionAnalysis => "AnalyzeInstallmentCollectionAnalysis",
            AnalyzeTypes.CustomerInstallmentCollectionAnalysis => "AnalyzeInstallmentCollectionAnalysis",
            AnalyzeTypes.SalesTrendAnalysis => "AnalyzeSalesTrendAnalysis",
            AnalyzeTypes.DailySalesTrendAnalysis => "AnalyzeSalesTrendAnalysis",
            AnalyzeTypes.SalesReportAnalysis => "AnalyzeSalesReportAnalysis",
            AnalyzeTypes.PurchaseReportAnalysis => "AnalyzePurchaseReportAnalysis",
            AnalyzeTypes.ProductProfitMarginAnalysis => "AnalyzeProductProfitMarginAnalysis",
            _ => null
        };
    }

    /// <summary>
    /// Used both for the report list and the chart title. StockStatus uses its own key, and every
    /// other type uses "Print" plus the enum name, so ProductSales looks up "PrintProductSales".
    /// </summary>
    private string GetAnalyzeDisplayName(AnalyzeTypes analyzeType) => analyzeType == AnalyzeTypes.StockStatus ? L["StockStatus"] : L[$"Print{analyzeType.ToString()}"];
}
