using System.Reflection;
using Autofac;
using Autofac.Core;
using Obmerio.Core.Common;
using Obmerio.Globalization;
using Obmerio.Primitives;
using Obmerio.ZalnoRen.Lite.Analyzes.Application;
using Obmerio.ZalnoRen.Lite.Analyzes.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.Application;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Core.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Installment.Application;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Invoice.Application;
using Obmerio.ZalnoRen.Lite.Invoice.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Product.Application;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Retail.Application;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Retail.Application.Contracts.Services;
using Obmerio.ZalnoRen.Lite.Stock.Application;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Sqlite;
using Xunit;
using ZalnoRen.Tests.Shared;
using static ZalnoRen.Tests.Shared.Responses;

namespace ZalnoRen.Tests.Analyzes;

/// <summary>
/// The analysis modules with the real modules whose tables their scripts and repositories read
/// (customers, cash boxes, products, stock and invoices, banks, installments), on a migrated database.
/// </summary>
internal static class AnalyzesHost
{
    /// <summary>The shell's settings (008, WPF): a company with no name or logo set.</summary>
    public class Settings : DispatchProxy
    {
        protected override object? Invoke(MethodInfo? method, object?[]? args) => method!.Name switch
        {
            "get_CompanyName" or "get_CompanyLogo" or "Dispose" => null,
            _ => throw new NotSupportedException(method.Name)
        };
    }

    /// <summary>
    /// Returns null when ZalnoRenTestHost.Start gives no host for the provider, and the caller
    /// decides what to do with that. Provider names used by the tests are "Sqlite" and "Npgsql".
    /// </summary>
    public static async Task<ZalnoRenTestHost?> StartAsync(string provider)
    {
        // Customers first: the other parts' tables name theirs in foreign keys.
        IModule[] modules =
        [
            new ObmerioPrimitivesModule(), new ObmerioGlobalizationModule(),
            new CustomerApplicationModule(), new CustomerEntityFrameworkCoreModule(), new CustomerEntityFrameworkCoreSqliteModule(), new CustomerEntityFrameworkCorePostgreSqlModule(),
            new LocationEntityFrameworkCoreSqliteModule(), new LocationEntityFrameworkCorePostgreSqlModule(),
            new CaseApplicationModule(), new CaseEntityFrameworkCoreModule(), new CaseEntityFrameworkCoreSqliteModule(), new CaseEntityFrameworkCorePostgreSqlModule(),
            new ReminderEntityFrameworkCoreModule(), new ReminderEntityFrameworkCoreSqliteModule(), new ReminderEntityFrameworkCorePostgreSqlModule(),
            new ProductApplicationModule(), new ProductEntityFrameworkCoreModule(), new ProductEntityFrameworkCoreSqliteModule(), new ProductEntityFrameworkCorePostgreSqlModule(),
            new StockApplicationModule(), new StockEntityFrameworkCoreModule(), new StockEntityFrameworkCoreSqliteModule(), new StockEntityFrameworkCorePostgreSqlModule(),
            new InvoiceApplicationModule(), new InvoiceEntityFrameworkCoreModule(), new RetailApplicationModule(),
            new BankEntityFrameworkCoreModule(), new BankEntityFrameworkCoreSqliteModule(), new BankEntityFrameworkCorePostgreSqlModule(),
            new InstallmentApplicationModule(), new InstallmentEntityFrameworkCoreModule(),
            new InstallmentEntityFrameworkCoreSqliteModule(), new InstallmentEntityFrameworkCorePostgreSqlModule(),
            new BulkShortMessageEntityFrameworkCoreModule(), new AnalyzesApplicationModule(), new AnalyzesEntityFrameworkCoreModule()
        ];
        // ICurrentUser and IApplicationSettings are registered without SingleInstance, so Autofac
        // builds a fresh proxy on each resolve. UnitTypeManager is shared for the whole container.
        var host = ZalnoRenTestHost.Start(provider, modules, b =>
        {
            b.Register(_ => DispatchProxy.Create<ICurrentUser, Cashier>());
            b.Register(_ => DispatchProxy.Create<IApplicationSettings, Settings>());
            // As the shell (008) registers it for the printed unit names.
            b.Register(_ => new UnitTypeManager()).SingleInstance();
        });
        // The migration check runs only for a started host, and it runs before any helper writes
        // rows.
        if (host != null) await host.AssertMigratedAsync();
        return host;
    }

    /// <summary>
    /// Static, so the count keeps rising across hosts and tests in the same process. Interlocked
    /// keeps numbers distinct when tests run at the same time.
    /// </summary>
    private static int barcodes;

    /// <summary>
    /// The buy price is half the sale price, for example 10 gives 5, which the sales report tests
    /// use as cost. The first barcode is "869" followed by "0000000001", giving 13 digits.
    /// </summary>
    public static async Task<Guid> ProductAsync(ZalnoRenTestHost host, string name, decimal price) =>
        Ok(await host.Resolve<IProductAppService>().AddAsync(new CreateProductInput
        {
            ProductName = name, ProductStatu = "Active", UnitType = "P", Vat = 20, Price1 = price, BuyPrice = price / 2,
            BarcodeNumber = "869" + Interlocked.Increment(ref barcodes).ToString("0000000000")
        })).Id;

    /// <summary>
    /// A retail sale as the sales screen makes it: scanned lines at 20 % VAT, paid wholly in cash
    /// (into the till) or by card (into the POS box).
    /// </summary>
    public static async Task<Guid> SaleAsync(ZalnoRenTestHost host, Guid customer, DateTime date, string paymentType,
        Guid till, Guid pos, params (Guid Product, decimal Quantity, decimal Price)[] lines)
    {
        // The document number comes from the sale's ticks, so it is distinct only while each sale
        // has its own time. Both cash boxes are given, whichever payment type is used.
        var basket = new RetailInvoiceDto
        {
            ReceiptType = "SalesInvoice", CustomerId = customer, TransactionDate = host.At(date), PaymentType = paymentType,
            DocumentNumber = "P-" + date.Ticks, Discount = 0m, CaseDefinitionId = till, CaseDefinitionId2 = pos
        };
        foreach (var (product, quantity, price) in lines)
        {
            var line = new RetailSalesLineItem { ProductId = product, Quantity = quantity, Vat = 20m, Discount = 0m, UnitType = "P" };
            basket.SaleLines.Add(line);
            line.UnitPrice = price;
        }
        // The whole grand total goes to the chosen payment type and the other gets 0. A
        // paymentType other than "Cash" or "CreditCard" leaves both at 0. For Cola 2 x 10 at 20 %
        // VAT, the tests expect 24 in cash.
        basket.Cash = paymentType == "Cash" ? basket.GrandTotal : 0m;
        basket.CreditCard = paymentType == "CreditCard" ? basket.GrandTotal : 0m;
        basket.RecalculateTotals();
        return Ok(await host.Resolve<IRetailSalesAppService>().SaveInvoiceAsync(basket)).Id;
    }

    /// <summary>
    /// An installment plan and its installments as the plan screen saves them (plan, then
    /// UpsertByPlanIdAsync), each installment with what has been paid on it and its status.
    /// </summary>
    public static async Task InstallmentsAsync(ZalnoRenTestHost host, Guid customer, string document,
        params (DateTime Due, decimal Amount, decimal Paid, string Status)[] installments)
    {
        // The plan's figures are derived from the installments. Ayşe's three of 100 give a total
        // of 300 and a count of 3. installments[0] means at least one installment must be passed,
        // or an IndexOutOfRangeException is thrown.
        var plan = Ok(await host.Resolve<IInstallmentPlanAppService>().AddAsync(new CreateInstallmentPlanInput
        {
            CustomerId = customer, DocumentNumber = document, SourceType = "SalesInvoice", InstallmentPlanStatus = "Active",
            TotalAmount = installments.Sum(i => i.Amount), InstallmentCount = installments.Length, FirstInstallmentDate = installments[0].Due,
            InstallmentIntervalMonthCount = 1
        }));
        // Installments are numbered from 1, both in OrderNumber and in the document suffix. For
        // example, "TP-1" gives "TP-1-1", "TP-1-2" and so on, which the overdue tests expect.
        Ok(await host.Resolve<IInstallmentAppService>().UpsertByPlanIdAsync(plan.Id, installments.Select((i, n) => new InstallmentDto
        {
            CustomerId = customer, DocumentNumber = $"{document}-{n + 1}", OrderNumber = n + 1, DueDate = i.Due,
            Amount = i.Amount, PaidAmount = i.Paid, InstallmentStatus = i.Status
        })));
    }
}
