/*
 * Checks what invoices saved through the invoice service leave in the stock stores. Each purchase
 * and sale gets a stock header and a detail line that carries its quantity as entry or output, and
 * the product's balance moves by those quantities. The movements list for one product shows only
 * that product's lines, with names joined in. Both tests build their data on SQLite with
 * StockHost's helpers, and each invoice is totalled the way the invoice screen would total it.
 */
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductTransactions;
using Obmerio.ZalnoRen.Lite.Product.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactionDetails;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.StockTransactions;
using Telerik.DataSource;
using Xunit;
using static ZalnoRen.Tests.Shared.Responses;
using static ZalnoRen.Tests.Stock.StockHost;

namespace ZalnoRen.Tests.Stock;

[Collection("HostManager")]
public class StockTests
{
    /// <summary>
    /// One fixed time for all invoices; later documents add hours or days to it, so ordering by
    /// date is predictable.
    /// </summary>
    private static readonly DateTime Day = new(2026, 5, 4, 11, 0, 0);

    [Fact]
    public async Task A_purchase_and_a_sale_show_as_stock_lines_and_move_the_products_balance()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var supplier = await CustomerAsync(host, "Toptan Gıda");
        var customer = await CustomerAsync(host, "Ayşe Yılmaz");
        var cola = await ProductAsync(host, "Cola", "8690000000011", 10m);
        var invoices = host.Resolve<IInvoiceAppService>();

        // Five bought at 5 enter stock and two sold at 10 leave it, giving the balance 5 - 2 = 3
        // checked below.
        var purchase = Ok(await invoices.AddAsync(Invoice("PurchaseInvoice", "AL-1", supplier, Day, Line(cola, 5m, 5m)))).Id;
        var sale = Ok(await invoices.AddAsync(Invoice("SalesInvoice", "S-1", customer, Day.AddHours(2), Line(cola, 2m, 10m)))).Id;

        var headers = Ok(await host.Resolve<IStockTransactionAppService>().GetAllAsync());
        Assert.Equal([("AL-1", "PurchaseInvoice"), ("S-1", "SalesInvoice")], headers.Select(h => (h.DocumentNumber, h.ReceiptType)).Order());
        var lines = Ok(await host.Resolve<IStockTransactionDetailAppService>().GetAllAsync());
        // Ordering by Entry == 0 puts false first, so the purchase line with entry 5 comes before
        // the sale line.
        Assert.Equal([(purchase, 5m, 0m), (sale, 0m, 2m)], lines.OrderBy(l => l.Entry == 0).Select(l => (l.ReceiptId!.Value, l.Entry!.Value, l.Output!.Value)));

        var balance = Assert.Single(Ok(await host.Resolve<IProductAppService>().GetDetailListAsync()));
        Assert.Equal((5m, 2m, 3m), (balance.InputQuantity!.Value, balance.OutputQuantity!.Value, balance.BalanceQuantity!.Value));
    }

    /// <summary>
    /// The product movements screen (Product part) lists one product's lines from these stores.
    /// </summary>
    [Fact]
    public async Task A_products_movements_list_only_its_own_lines()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var customer = await CustomerAsync(host, "Ayşe Yılmaz");
        var cola = await ProductAsync(host, "Cola", "8690000000011", 10m);
        var ayran = await ProductAsync(host, "Ayran", "8690000000028", 5m);
        var invoices = host.Resolve<IInvoiceAppService>();
        // The purchase also carries the other product, whose line the cola list must leave out.
        Ok(await invoices.AddAsync(Invoice("PurchaseInvoice", "AL-1", customer, Day, Line(cola, 5m, 5m), Line(ayran, 3m, 2m))));
        Ok(await invoices.AddAsync(Invoice("SalesInvoice", "S-1", customer, Day.AddDays(1), Line(cola, 2m, 10m))));

        // An empty request, so there is no paging or filtering; the product id is the last
        // argument.
        var movements = Ok(await host.Resolve<IProductTransactionAppService>().GetListAsync(new DataSourceRequest(), null, null, cola));

        var rows = movements.Data.Cast<ListOfProductTransaction>().OrderBy(r => r.TransactionDate).ToList();
        Assert.Equal([("PurchaseInvoice", 5m, 0m), ("SalesInvoice", 0m, 2m)], rows.Select(r => (r.ReceiptType, r.Entry!.Value, r.Output!.Value)));
        // Every row carries the product and customer names, not just their ids.
        Assert.All(rows, r => Assert.Equal(("Cola", "Ayşe Yılmaz"), (r.ProductName, r.CustomerName)));
    }
}
