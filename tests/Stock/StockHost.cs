/*
 * Starts a test host with the customer, cash-box, reminder, product, stock, invoice and retail
 * modules, registers proxy-built services for the current user and the installment interfaces, and
 * checks that the stock context is migrated. Helpers add customers, products and cash boxes
 * through the real repositories and services and return their ids, which tests then put into
 * documents. Line, Invoice and Totals build invoice DTOs the way the invoice screen does: each
 * line works out its own amounts, and Totals sums them into the header and puts the whole grand
 * total on credit.
 */
using System.Reflection;
using Autofac;
using Autofac.Core;
using Obmerio.Core.Common;
using Obmerio.Primitives;
using Obmerio.ZalnoRen.Lite.Case.Application;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Rules;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Invoice.Application;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Product.Application;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Retail.Application;
using Obmerio.ZalnoRen.Lite.Stock.Application;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Sqlite;
using Xunit;
using ZalnoRen.Tests.Shared;
using static ZalnoRen.Tests.Shared.Responses;

namespace ZalnoRen.Tests.Stock;

/// <summary>
/// The stock, invoice and retail modules with the real customer, cash-box, reminder and product
/// modules they write to, on a migrated database.
/// </summary>
internal static class StockHost
{
    /// <summary>
    /// Returns null when ZalnoRenTestHost.Start gives no host; callers that pass Sqlite use the
    /// result without a check.
    /// </summary>
    public static async Task<ZalnoRenTestHost?> StartAsync(string provider)
    {
        // Customers first: the stock transactions' foreign key names their table.
        IModule[] modules =
        [
            new ObmerioPrimitivesModule(),
            new CustomerEntityFrameworkCoreModule(), new CustomerEntityFrameworkCoreSqliteModule(), new CustomerEntityFrameworkCorePostgreSqlModule(),
            new CaseApplicationModule(), new CaseEntityFrameworkCoreModule(), new CaseEntityFrameworkCoreSqliteModule(), new CaseEntityFrameworkCorePostgreSqlModule(),
            new ReminderEntityFrameworkCoreModule(), new ReminderEntityFrameworkCoreSqliteModule(), new ReminderEntityFrameworkCorePostgreSqlModule(),
            new ProductApplicationModule(), new ProductEntityFrameworkCoreModule(), new ProductEntityFrameworkCoreSqliteModule(), new ProductEntityFrameworkCorePostgreSqlModule(),
            new StockApplicationModule(), new StockEntityFrameworkCoreModule(), new StockEntityFrameworkCoreSqliteModule(), new StockEntityFrameworkCorePostgreSqlModule(),
            new InvoiceApplicationModule(), new InvoiceEntityFrameworkCoreModule(), new RetailApplicationModule()
        ];
        // The Installment part (043/214) is not part of these jobs: it holds no links and no rules.
        var host = ZalnoRenTestHost.Start(provider, modules, b =>
        {
            // DispatchProxy.Create builds a class at run time whose every member call goes through
            // the Invoke of the named proxy type, here Cashier.
            b.Register(_ => DispatchProxy.Create<ICurrentUser, Cashier>());
            // Both installment interfaces are served by the same proxy type, and each resolve gets
            // a new instance.
            b.Register(_ => DispatchProxy.Create<IInstallmentCaseTransactionRepository, NoInstallmentLinks>());
            b.Register(_ => DispatchProxy.Create<IInstallmentRuleAppService, NoInstallmentLinks>());
        });
        if (host == null) return null;
        // Fails the start unless AssertMigratedAsync reports a context whose name ends in
        // StocksDbContext.
        Assert.Contains(await host.AssertMigratedAsync(), c => c.EndsWith("StocksDbContext"));
        return host;
    }

    /// <summary>
    /// CustomerCode is the first three characters of the name, so a name shorter than three
    /// characters throws, and names that start alike share a code.
    /// </summary>
    public static async Task<Guid> CustomerAsync(ZalnoRenTestHost host, string name) =>
        Ok(await host.Resolve<ICustomerRepository>().AddAsync(new CustomerEntity { CustomerCode = name[..3], CustomerName = name })).Id;

    /// <summary>
    /// Products are active, counted in unit P at 20 % VAT, with a buy price of half the sale price,
    /// so a price of 10 gives 5.
    /// </summary>
    public static async Task<Guid> ProductAsync(ZalnoRenTestHost host, string name, string barcode, decimal price) =>
        Ok(await host.Resolve<IProductAppService>().AddAsync(new CreateProductInput
        {
            ProductName = name, ProductStatu = "Active", UnitType = "P", Vat = 20, Price1 = price, BuyPrice = price / 2, BarcodeNumber = barcode
        })).Id;

    public static async Task<Guid> CashBoxAsync(ZalnoRenTestHost host, string code, string name) =>
        Ok(await host.Resolve<ICaseDefinitionAppService>().AddAsync(new CreateCaseDefinitionInput { Code = code, CaseName = name, IsActive = true })).Id;

    /// <summary>
    /// A line as the invoice screen fills it: with its amounts worked out by the line itself.
    /// </summary>
    public static AddOrEditInvoiceDetailDto Line(Guid productId, decimal quantity, decimal unitPrice, decimal discount = 0m)
    {
        var line = new AddOrEditInvoiceDetailDto { ProductId = productId, UnitType = "P", Vat = 20m };
        // Switched on before the three amounts are set, so each of the assignments below is made
        // with it active.
        line.SetIsDirtyActive(true);
        line.UnitPrice = unitPrice;
        line.Quantity = quantity;
        line.Discount = discount;
        return line;
    }

    /// <summary>
    /// A header as the invoice screen totals it from its lines (AddOrEditInvoiceViewModel).
    /// </summary>
    public static AddOrEditInvoiceDto Invoice(string receiptType, string document, Guid customerId, DateTime date, params AddOrEditInvoiceDetailDto[] lines)
    {
        // PaymentType OnCredit matches Totals, which puts the whole grand total on credit.
        var invoice = new AddOrEditInvoiceDto
        {
            ReceiptType = receiptType, DocumentNumber = document, CustomerId = customerId, TransactionDate = date,
            PaymentType = "OnCredit", UserName = "admin", InvoiceDetails = new(lines)
        };
        Totals(invoice);
        return invoice;
    }

    /// <summary>
    /// Rebuilds the header totals from the lines as they stand. For example, lines whose Totals are
    /// 30 and 12 with a header discount of 2 give a GrandTotal of 40, and OnCredit also becomes 40.
    /// </summary>
    public static void Totals(AddOrEditInvoiceDto invoice)
    {
        invoice.RowDiscount = invoice.InvoiceDetails!.Sum(s => s.DiscountAmount);
        invoice.Total = invoice.InvoiceDetails!.Sum(s => s.SubTotal);
        invoice.Tax = invoice.InvoiceDetails!.Sum(s => s.VatAmount);
        // A null discount becomes 0 here, since subtracting a null from the line sum would leave
        // GrandTotal null.
        invoice.Discount = invoice.Discount ?? 0m;
        invoice.GrandTotal = invoice.InvoiceDetails!.Sum(s => s.Total) - invoice.Discount;
        invoice.OnCredit = invoice.GrandTotal;
    }
}
