/*
 * Runs one retail sale end to end on SQLite. Two scanned products go into a basket, and payment is
 * split between a cash box and a card box. The retail service saves the sale, and the test reads
 * back what that save wrote to the invoice, stock, cash-box and customer-account stores. The
 * customer, the products and both cash boxes are created first through StockHost because the
 * basket refers to their ids.
 */
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Xunit;
using static ZalnoRen.Tests.Shared.Responses;
using static ZalnoRen.Tests.Stock.StockHost;

namespace ZalnoRen.Tests.Stock;

/// <summary>
/// Tests in the HostManager collection are not run in parallel with each other.
/// </summary>
[Collection("HostManager")]
public class RetailTests
{
    /// <summary>
    /// As the sales screen adds a scanned product (RetailSalesViewModel.AddOrIncreaseSaleLine): the
    /// line goes into the basket first, then gets its price.
    /// </summary>
    private static void Scan(RetailInvoiceDto basket, Guid productId, string barcode, decimal price)
    {
        // Quantity 1 at 20 % VAT makes each line worth its price plus a fifth, so 10 becomes 12
        // and 5 becomes 6, as the saved invoice lines show.
        var line = new RetailSalesLineItem { Barcode = barcode, ProductId = productId, Quantity = 1, Vat = 20m, Discount = 0m, UnitType = "P" };
        basket.SaleLines.Add(line);
        line.UnitPrice = price;
    }

    [Fact]
    public async Task A_sale_of_two_scanned_products_paid_part_cash_part_card_writes_its_invoice_stock_and_cash_legs()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var customer = await CustomerAsync(host, "Perakende Müşteri");
        var cola = await ProductAsync(host, "Cola", "8690000000011", 10m);
        var ayran = await ProductAsync(host, "Ayran", "8690000000028", 5m);
        var till = await CashBoxAsync(host, "K1", "Kasa");
        var pos = await CashBoxAsync(host, "K2", "POS");

        // CaseDefinitionId is the till that takes the cash and CaseDefinitionId2 the POS box that
        // takes the card amount, as the cash legs checked below show.
        var basket = new RetailInvoiceDto
        {
            ReceiptType = "SalesInvoice", CustomerId = customer, TransactionDate = new DateTime(2026, 6, 1, 12, 0, 0),
            PaymentType = "Mixed", DocumentNumber = "P-1", Discount = 0m, CaseDefinitionId = till, CaseDefinitionId2 = pos
        };
        Scan(basket, cola, "8690000000011", 10m);
        Scan(basket, ayran, "8690000000028", 5m);
        basket.Cash = 10m;
        // GrandTotal already reads 18 after the two scans, so the card covers 18 - 10 = 8.
        basket.CreditCard = basket.GrandTotal - basket.Cash;
        basket.RecalculateTotals();

        var saved = Ok(await host.Resolve<IRetailSalesAppService>().SaveInvoiceAsync(basket));

        // Two scans at 20 % VAT: 10 + 5 = 15 net, 18 with VAT, nothing left on credit.
        Assert.Equal((18m, 0m), (basket.GrandTotal!.Value, basket.OnCredit!.Value));
        // The basket never sets UserName, so the expected name has to come from the save itself,
        // such as from the ICurrentUser the host registers.
        var invoice = Ok(await host.Resolve<IInvoiceAppService>().GetForEditAsync(saved.Id));
        Assert.Equal(("SalesInvoice", customer, 18m, "kasiyer"), (invoice.ReceiptType, invoice.CustomerId!.Value, invoice.GrandTotal!.Value, invoice.UserName));
        Assert.Equal([(ayran, 6m), (cola, 12m)], invoice.InvoiceDetails!.Select(l => (l.ProductId!.Value, l.Total!.Value)).OrderBy(l => l.Item2));
        var stock = Ok(await host.Resolve<IStockTransactionDetailRepository>().GetListAsync(d => d.ReceiptId == saved.Id));
        Assert.All(stock, d => Assert.Equal((0m, 1m), (d.Entry!.Value, d.Output!.Value)));
        // Cash-box and customer-account rows key the sale by a string made of the prefix and the
        // invoice id, not by the Guid the stock lines use.
        var legs = Ok(await host.Resolve<ICaseTransactionRepository>().GetListAsync(t => t.ReceiptId == $"Fatura{saved.Id}"));
        Assert.Equal([(till, 10m), (pos, 8m)], legs.OrderByDescending(l => l.Debt).Select(l => (l.CaseDefinitionId!.Value, l.Debt!.Value)));
        Assert.All(legs, l => Assert.Equal("Collection", l.TransactionType));
        var account = Ok(await host.Resolve<ICustomerTransactionRepository>().FirstOrDefaultAsync(t => t.ReceiptId == $"Fatura{saved.Id}"));
        Assert.Equal((18m, 0m), (account.Debt!.Value, account.Receivable!.Value));
    }
}
