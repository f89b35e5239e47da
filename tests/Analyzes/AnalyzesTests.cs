/*
 * Integration tests for the analysis reports. Each test starts a host, seeds customers, products,
 * cash boxes and then sales, invoices or installments around one fixed day, reads one report and
 * compares tuples of names and amounts. The helpers come from AnalyzesHost and StockHost. Amounts
 * carry 20 % VAT, so every net figure shows up multiplied by 1.2. Only the Z report runs on both
 * SQLite and PostgreSQL. The other tests use SQLite and assert the host is not null with "!".
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Analyzes.Application.Contracts.Analyzes;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Reports.Reports;
using ZalnoRen.Tests.Shared;
using ZalnoRen.Tests.Stock;
using Xunit;
using static ZalnoRen.Tests.Analyzes.AnalyzesHost;
using static ZalnoRen.Tests.Shared.Responses;

namespace ZalnoRen.Tests.Analyzes;

/// <summary>
/// xUnit runs the tests of every class in the "HostManager" collection one after another, never in
/// parallel with each other.
/// </summary>
[Collection("HostManager")]
public class AnalyzesTests
{
    /// <summary>
    /// Every date in the tests is an offset from this one day, so the range boundaries and the
    /// overdue or not-due states come out the same on each run.
    /// </summary>
    private static readonly DateTime Day = new(2026, 5, 4);

    [Fact]
    public Task The_Z_report_of_a_day_gives_its_two_sales_by_payment_type_on_sqlite() => ZReportTotals("Sqlite");

    [Fact]
    public Task The_Z_report_of_a_day_gives_its_two_sales_by_payment_type_on_postgresql() => ZReportTotals("Npgsql");

    /// <summary>
    /// As ZReportsViewModel reads the day: [day, next midnight) for the customer, business, cash-box and
    /// cash-action totals, and the till's balance carried in from before the day. The sales of the day before and
    /// of the next morning belong to other days' reports.
    /// </summary>
    private static async Task ZReportTotals(string provider)
    {
        using var host = await StartAsync(provider);
        // When no host starts for the provider, the test returns and passes with no assertions.
        if (host == null) return;
        var customer = await StockHost.CustomerAsync(host, "Perakende Müşteri");
        var cola = await ProductAsync(host, "Cola", 10m);
        var ayran = await ProductAsync(host, "Ayran", 5m);
        var till = await StockHost.CashBoxAsync(host, "1", "Kasa");
        var pos = await StockHost.CashBoxAsync(host, "2", "POS");
        // Only the two middle sales fall in [Day, Day + 1). The one before adds 2 x 5 = 10 net, 12
        // with VAT, to the till's carried-in balance. The next morning's 18 appears nowhere.
        await SaleAsync(host, customer, Day.AddDays(-1).AddHours(18), "Cash", till, pos, (ayran, 2m, 5m));
        await SaleAsync(host, customer, Day.AddHours(10), "Cash", till, pos, (cola, 2m, 10m));
        await SaleAsync(host, customer, Day.AddHours(15), "CreditCard", till, pos, (ayran, 1m, 5m));
        await SaleAsync(host, customer, Day.AddDays(1).AddHours(9), "Cash", till, pos, (ayran, 3m, 5m));

        var analyzes = host.Resolve<IAnalyzesAppService>();
        var (from, to) = (host.At(Day), host.At(Day.AddDays(1)));
        // Ordering by payment type puts "Cash" before "CreditCard": 2 x 10 = 20 net is 24 in cash,
        // and 1 x 5 = 5 net is 6 by card.
        var business = Ok(await analyzes.GetBusinessTotalsAsync(from, to)).OrderBy(r => r.PaymentType).ToList();
        Assert.Equal([("SalesInvoice", "Cash", 24m), ("SalesInvoice", "CreditCard", 6m)],
            business.Select(r => (r.ReceiptType!, r.PaymentType!, r.Total!.Value)));
        var L = host.Resolve<ITranslationSource>();
        // Expected names come from the same translation keys, so the check holds in whatever
        // language the source resolves.
        Assert.Equal([L["PaymentType_Cash"], L["PaymentType_CreditCard"]], business.Select(r => r.PaymentTypeName));
        var customers = Ok(await analyzes.GetCustomerTotalsAsync(from, to)).OrderBy(r => r.PaymentType);
        Assert.Equal([("Perakende Müşteri", "Cash", 24m), ("Perakende Müşteri", "CreditCard", 6m)],
            customers.Select(r => (r.CustomerName!, r.PaymentType!, r.Total!.Value)));

        // The card sale goes to the POS box, so the till holds only the 24 cash sale: debt 24,
        // receivable 0, balance 24.
        var tillOfDay = Assert.Single(Ok(await analyzes.GetCaseBalanceAsync(from, to, till)));
        Assert.Equal(("Kasa", 24m, 0m, 24m), (tillOfDay.CaseName, tillOfDay.TotalDebt!.Value, tillOfDay.TotalReceivable!.Value, tillOfDay.Balance!.Value));
        // The balance up to the start of the day is the previous evening's 12 only.
        var carriedIn = Assert.Single(Ok(await analyzes.GetCashCaseCumulativeBalanceAsync(from, till)));
        Assert.Equal((till, 12m), (carriedIn.Id, carriedIn.Balance!.Value));
        // A null box id gives every box: till 24 and POS 6.
        var boxes = Ok(await analyzes.GetCaseBalanceAsync(from, to, null)).OrderBy(b => b.CaseName);
        Assert.Equal([("Kasa", 24m), ("POS", 6m)], boxes.Select(b => (b.CaseName!, b.Balance!.Value)));
        // Both sales count as one Collection transaction type: 24 + 6 = 30.
        var caseActions = Assert.Single(Ok(await analyzes.GetCaseTransactionTypeTotalsAsync(from, to)));
        Assert.Equal(("Collection", L["CaseTransactionType_Collection"], 30m), (caseActions.TransactionType, caseActions.TransactionTypeName, caseActions.TotalDebt!.Value));
    }

    [Fact]
    public async Task The_sales_report_over_a_date_range_lists_the_products_sold_and_their_amounts()
    {
        // "!" makes a missing host fail here with a NullReferenceException instead of skipping.
        using var host = (await StartAsync("Sqlite"))!;
        var customer = await StockHost.CustomerAsync(host, "Ayşe Yılmaz");
        var cola = await ProductAsync(host, "Cola", 10m);
        var ayran = await ProductAsync(host, "Ayran", 5m);
        var invoices = host.Resolve<IInvoiceAppService>();
        // Each line gets half its sale price as buy price through Priced, as ProductAsync does for
        // products.
        async Task Sell(string document, DateTime date, params (Guid Product, decimal Quantity, decimal Price)[] lines) =>
            Ok(await invoices.AddAsync(StockHost.Invoice("SalesInvoice", document, customer, date,
                lines.Select(l => Priced(StockHost.Line(l.Product, l.Quantity, l.Price), l.Price / 2)).ToArray())));
        await Sell("S-1", Day.AddHours(10), (cola, 2m, 10m));
        await Sell("S-2", Day.AddDays(1).AddHours(11), (ayran, 3m, 5m), (cola, 1m, 10m));
        await Sell("S-3", Day.AddDays(2).AddHours(9), (ayran, 1m, 5m));

        // Two days [Day, Day + 2), by product, then by date. The net amount less the buy price is
        // the profit, e.g. Cola 2 x 10 = 20 net (24 with VAT), 2 x 5 = 10 cost, 10 profit.
        var analyzes = host.Resolve<IAnalyzesAppService>();
        // S-3 at Day + 2, 09:00, lies outside [Day, Day + 2). Ayran comes only from S-2: 3 x 5 =
        // 15 net, 18 with VAT, cost 3 x 2.5 = 7.5, profit 7.5. Cola gets one row per date: 24 on
        // Day and 12 on Day + 1.
        var rows = Ok(await analyzes.GetSalesReportAnalysisAsync(Day, Day.AddDays(2)));
        Assert.Equal([("Ayran", 3m, 18m, 7.5m, 7.5m), ("Cola", 2m, 24m, 10m, 10m), ("Cola", 1m, 12m, 5m, 5m)],
            rows.Select(r => (r.ProductName!, r.Quantity!.Value, r.Total!.Value, r.CostAmount!.Value, r.ProfitAmount!.Value)));
        // Product totals merge the dates: Cola 2 + 1 = 3 units and 24 + 12 = 36.
        var products = Ok(await analyzes.GetProductTotalsAsync(Day, Day.AddDays(2))).OrderBy(p => p.ProductName);
        Assert.Equal([("Ayran", 3m, 18m), ("Cola", 3m, 36m)], products.Select(p => (p.ProductName!, p.TotalQuantity!.Value, p.TotalAmount!.Value)));
    }

    /// <summary>The invoice screen puts the product's buy price on each line it adds.</summary>
    private static AddOrEditInvoiceDetailDto Priced(AddOrEditInvoiceDetailDto line, decimal buyPrice)
    {
        // Changes the given line in place and returns that same object.
        line.BuyPrice = buyPrice;
        return line;
    }

    [Fact]
    public async Task The_purchase_report_lists_the_purchase_lines_the_invoices_hold()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var supplier = await StockHost.CustomerAsync(host, "Toptancı A.Ş.");
        var cola = await ProductAsync(host, "Cola", 10m);
        var invoices = host.Resolve<IInvoiceAppService>();
        // The sale of the same day is there to show that the purchase report takes only purchase
        // lines, hence Assert.Single.
        Ok(await invoices.AddAsync(StockHost.Invoice("PurchaseInvoice", "A-1", supplier, Day.AddHours(9), StockHost.Line(cola, 10m, 5m))));
        Ok(await invoices.AddAsync(StockHost.Invoice("SalesInvoice", "S-1", supplier, Day.AddHours(12), StockHost.Line(cola, 1m, 10m))));

        // 10 x 5 = 50 net (60 with VAT); at the sale price 10 the lot is worth 100, so 50 more.
        var row = Assert.Single(Ok(await host.Resolve<IAnalyzesAppService>().GetPurchaseReportAnalysisAsync(Day, Day.AddDays(1))));
        Assert.Equal(("Cola", "Toptancı A.Ş.", 10m, 60m, 50m, 50m),
            (row.ProductName, row.CustomerName, row.Quantity!.Value, row.Total!.Value, row.CostAmount!.Value, row.ProfitAmount!.Value));
    }

    [Fact]
    public async Task The_customer_account_statement_is_filled_with_the_running_balance_and_the_invoice_lines()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var customer = await StockHost.CustomerAsync(host, "Ayşe Yılmaz");
        var cola = await ProductAsync(host, "Cola", 10m);
        var invoices = host.Resolve<IInvoiceAppService>();
        Ok(await invoices.AddAsync(StockHost.Invoice("SalesInvoice", "S-1", customer, Day.AddHours(9), StockHost.Line(cola, 2m, 10m))));
        Ok(await invoices.AddAsync(StockHost.Invoice("SalesInvoice", "S-2", customer, Day.AddDays(1).AddHours(9), StockHost.Line(cola, 1m, 5m))));

        // As the customer list prints its detailed statement (ListOfCustomerViewModel).
        var selected = Ok(await host.Resolve<ICustomerAppService>().GetDetailByIdAsync(customer));
        // One statement whose start and end dates are the first and last transactions' times.
        var statement = Assert.Single(await ReportDataUtils.CreateAccountStatementInfoListAsync(selected, true));
        Assert.Equal(("Ayşe Yılmaz", Day.AddHours(9), Day.AddDays(1).AddHours(9)), (statement.CustomerInfo.CustomerName, statement.StartDate, statement.EndDate));
        // The running balance adds each debt: 24, then 24 + 6 = 30. S-2 is 1 x 5 = 5 net, 6 with
        // VAT.
        Assert.Equal([("S-1", 24m, 24m), ("S-2", 6m, 30m)], statement.CustomerTransactions.Select(t => (t.DocumentNumber, t.Debt!.Value, t.Balance!.Value)));
        // Each invoice here holds one line, so each transaction has exactly one detail.
        Assert.Equal([(2m, 24m), (1m, 6m)], statement.CustomerTransactions.Select(t => Assert.Single(t.TransactionDetails)).Select(d => (d.Quantity!.Value, d.Total!.Value)));
    }

    /// <summary>
    /// Ayşe paid her first installment and part of the second, her third is not due; Mehmet's only
    /// one is past due.
    /// </summary>
    private static async Task<(Guid Ayse, Guid Mehmet)> InstallmentsAsync(ZalnoRenTestHost host)
    {
        var ayse = await StockHost.CustomerAsync(host, "Ayşe Yılmaz");
        var mehmet = await StockHost.CustomerAsync(host, "Mehmet Demir");
        // Ayşe's second installment leaves 100 - 40 = 60 unpaid. Her first is fully paid and her
        // third falls due after the day.
        await AnalyzesHost.InstallmentsAsync(host, ayse, "TP-1", (Day.AddDays(-40), 100m, 100m, "Paid"),
            (Day.AddDays(-10), 100m, 40m, "Pending_PartiallyPaid"), (Day.AddDays(20), 100m, 0m, "Pending_NotDue"));
        await AnalyzesHost.InstallmentsAsync(host, mehmet, "TP-2", (Day.AddDays(-5), 50m, 0m, "Pending_PastDue"));
        return (ayse, mehmet);
    }

    [Fact]
    public async Task The_overdue_installment_lists_give_the_unpaid_installments_due_before_the_day()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var (ayse, mehmet) = await InstallmentsAsync(host);

        // As the bulk message screen picks overdue-installment customers (scripts of 225 through 013).
        var messages = host.Resolve<IBulkShortMessageRepository>();
        // As of the day, Ayşe has only her second installment overdue: count 1, balance 60, oldest
        // due Day - 10. Mehmet has count 1 and balance 50.
        var customers = Ok(await messages.GetOverdueInstallmentBalancesAsync(Day)).OrderBy(c => c.CustomerName);
        Assert.Equal([(ayse, 1, 60m, Day.AddDays(-10)), (mehmet, 1, 50m, Day.AddDays(-5))],
            customers.Select(c => (c.Id, c.OverdueCount, c.Balance!.Value, c.OldestDueDate!.Value)));
        var details = Ok(await messages.GetOverdueInstallmentDetailsAsync(Day));
        // Details are not sorted here, so the assertion relies on the order the repository
        // returns.
        Assert.Equal([("TP-1-2", 60m), ("TP-2-1", 50m)], details.Select(d => (d.DocumentNumber!, d.Balance!.Value)));
    }

    [Fact]
    public async Task The_installment_collection_analysis_groups_the_installments_by_status()
    {
        using var host = (await StartAsync("Sqlite"))!;
        await InstallmentsAsync(host);

        // Installments due in [Day - 30, Day + 30): the paid one of Day - 40 is left out.
        var rows = Ok(await host.Resolve<IAnalyzesAppService>().GetInstallmentCollectionAnalysisAsync(Day.AddDays(-30), Day.AddDays(30)));
        // Each status has one installment, and the remaining amount is amount less paid, for
        // example 100 - 40 = 60. Rows are compared in the order returned.
        Assert.Equal([("Pending_NotDue", 1, 100m, 0m, 100m), ("Pending_PartiallyPaid", 1, 100m, 40m, 60m), ("Pending_PastDue", 1, 50m, 0m, 50m)],
            rows.Select(r => (r.InstallmentStatus!, r.InstallmentCount, r.TotalAmount, r.PaidAmount, r.RemainingAmount)));
    }
}
