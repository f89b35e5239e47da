/*
 * Drives the invoice application service through StockHost helpers, which create the customer,
 * products and cash boxes each test needs. The provider tests save a two-line invoice, read back
 * its stored totals, edit it, list by date and delete it, then check that its stock lines and
 * customer entry are gone. The SQLite-only tests cover the duplicate document number rule, the
 * validator, delete refusals for a product and customer in use, shipment reminders and the cash
 * box entry of the payment. Ok yields the data of each service result.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Invoices;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Telerik.DataSource;
using Xunit;
using ZalnoRen.Tests.Shared;
using static ZalnoRen.Tests.Shared.Responses;
using static ZalnoRen.Tests.Stock.StockHost;

namespace ZalnoRen.Tests.Stock;

[Collection("HostManager")]
public class InvoiceTests
{
    /// <summary>
    /// Fixed dates a month apart, so the March day range selects the first invoice and not the
    /// April one.
    /// </summary>
    private static readonly DateTime March = new(2026, 3, 10, 9, 30, 0);
    private static readonly DateTime April = new(2026, 4, 2, 16, 0, 0);

    [Fact]
    public Task An_invoice_is_saved_with_its_totals_edited_listed_by_date_and_deleted_on_sqlite() => InvoiceJobs("Sqlite");

    [Fact]
    public Task An_invoice_is_saved_with_its_totals_edited_listed_by_date_and_deleted_on_postgresql() => InvoiceJobs("Npgsql");

    private static async Task InvoiceJobs(string provider)
    {
        using var host = await StartAsync(provider);
        // When StartAsync gives null, the test returns with no assertion.
        if (host == null) return;
        var customer = await CustomerAsync(host, "Ayşe Yılmaz");
        var cola = await ProductAsync(host, "Cola", "8690000000011", 10m);
        var ayran = await ProductAsync(host, "Ayran", "8690000000028", 5m);
        var invoices = host.Resolve<IInvoiceAppService>();

        // Two lines: 2 x 10 less 10 % and 4 x 5, both at 20 % VAT, and 1.60 off the invoice.
        var dto = Invoice("SalesInvoice", "A-1", customer, host.At(March), Line(cola, 2m, 10m, 10m), Line(ayran, 4m, 5m));
        dto.Discount = 1.60m;
        // Totals is run on the DTO before each save, here and again after the edit.
        Totals(dto);
        var id = Ok(await invoices.AddAsync(dto)).Id;

        var saved = Ok(await invoices.GetForEditAsync(id));
        // Total is the 40 before discounts, RowDiscount the 2 taken off Cola, and GrandTotal is
        // 21.6 + 24 less the 1.60 invoice discount, which gives 44.
        Assert.Equal((40m, 2m, 1.60m, 44m), (saved.Total!.Value, saved.RowDiscount!.Value, saved.Discount!.Value, saved.GrandTotal!.Value));
        var colaLine = Assert.Single(saved.InvoiceDetails!, l => l.ProductId == cola);
        Assert.Equal((18m, 3.6m, 21.6m), (colaLine.VatBase!.Value, colaLine.VatAmount!.Value, colaLine.Total!.Value));
        Assert.Equal(24m, Assert.Single(saved.InvoiceDetails!, l => l.ProductId == ayran).Total!.Value);

        // Edit: the Ayran line goes, three more Cola, a second invoice in April.
        saved.InvoiceDetails!.Remove(saved.InvoiceDetails.Single(l => l.ProductId == ayran));
        colaLine.SetIsDirtyActive(true);
        colaLine.Quantity = 5m;
        Totals(saved);
        Ok(await invoices.UpdateAsync(id, saved));
        var edited = Ok(await invoices.GetForEditAsync(id));
        // Cola now gives 5 x 10 = 50, less 10 % = 45, plus 9 VAT = 54; 54 less the kept 1.60
        // discount is 52.40.
        Assert.Equal((54m, 52.40m), (Assert.Single(edited.InvoiceDetails!).Total!.Value, edited.GrandTotal!.Value));
        // The second invoice is dated April, outside the March range listed below, and it survives
        // the delete.
        var second = Ok(await invoices.AddAsync(Invoice("SalesInvoice", "A-2", customer, host.At(April), Line(ayran, 1m, 5m)))).Id;

        // The range runs from midnight of the March date to the next midnight, and the 9:30
        // invoice falls inside it.
        var marchList = Ok(await invoices.GetListAsync(host.TransactionsBetween(March.Date, March.Date.AddDays(1))));
        var row = Assert.IsType<ListOfInvoiceDto>(Assert.Single(marchList.Data.Cast<object>()));
        Assert.Equal((id, "A-1", "Ayşe Yılmaz"), (row.Id, row.DocumentNumber, row.CustomerName));

        // Delete: the invoice, its line and its customer entry go; the April invoice stays.
        Assert.True(Ok(await invoices.DeleteWithDetailsAsync(id)));
        Assert.Equal([second], Ok(await invoices.GetAllAsync()).Select(i => i.Id));
        Assert.False(Ok(await host.Resolve<IStockTransactionDetailRepository>().AnyAsync(d => d.ReceiptId == id)));
        // The customer entry's ReceiptId is Fatura followed by the invoice id, while stock detail
        // lines keep the bare id.
        Assert.False(Ok(await host.Resolve<ICustomerTransactionRepository>().AnyAsync(t => t.ReceiptId == $"Fatura{id}")));
    }

    [Fact]
    public async Task A_second_invoice_of_the_same_type_and_document_number_is_refused()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var customer = await CustomerAsync(host, "Ayşe Yılmaz");
        var cola = await ProductAsync(host, "Cola", "8690000000011", 10m);
        var invoices = host.Resolve<IInvoiceAppService>();
        Ok(await invoices.AddAsync(Invoice("SalesInvoice", "A-1", customer, March, Line(cola, 1m, 10m))));

        // The same type and document number as the first save must fail with an
        // InvalidOperationException held in the result, not thrown.
        var again = await invoices.AddAsync(Invoice("SalesInvoice", "A-1", customer, March, Line(cola, 1m, 10m)));
        // The same number under another invoice type is accepted, so the rule keys on both; the
        // failure message carries the exception text.
        var otherType = await invoices.AddAsync(Invoice("SalesReturnInvoice", "A-1", customer, March, Line(cola, 1m, 10m)));

        Assert.False(again.IsSuccess);
        Assert.IsType<InvalidOperationException>(again.Exception);
        Assert.True(otherType.IsSuccess, otherType.Exception?.ToString());
        Assert.Equal(2, Ok(await invoices.CountAsync()));
    }

    [Fact]
    public async Task An_invoice_without_lines_is_refused_by_its_validator()
    {
        using var host = (await StartAsync("Sqlite"))!;
        // No lines are passed, so InvoiceDetails must carry an error while DocumentNumber, given
        // as A-1, has none.
        var dto = Invoice("SalesInvoice", "A-1", Guid.NewGuid(), March);
        await dto.InitializeAsync();

        await dto.ValidateAsync();

        Assert.False(dto.IsValid);
        Assert.NotEmpty(dto[nameof(AddOrEditInvoiceDto.InvoiceDetails)]);
        Assert.Empty(dto[nameof(AddOrEditInvoiceDto.DocumentNumber)]);
    }

    [Fact]
    public async Task A_product_and_a_customer_on_an_invoice_are_not_deleted()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var customer = await CustomerAsync(host, "Ayşe Yılmaz");
        var cola = await ProductAsync(host, "Cola", "8690000000011", 10m);
        var ayran = await ProductAsync(host, "Ayran", "8690000000028", 5m);
        Ok(await host.Resolve<IInvoiceAppService>().AddAsync(Invoice("SalesInvoice", "A-1", customer, March, Line(cola, 1m, 10m))));
        var products = host.Resolve<IProductAppService>();

        // Cola is on the saved invoice, so its delete and the customer's delete both fail; Ayran,
        // never invoiced, is deleted.
        Assert.False((await products.DeleteAsync(cola)).IsSuccess);
        Assert.False((await host.Resolve<ICustomerRepository>().DeleteAsync(customer)).IsSuccess);
        Assert.True(Ok(await products.DeleteAsync(ayran)));
    }

    [Fact]
    public async Task An_unshipped_invoice_keeps_a_reminder_until_it_is_shipped()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var customer = await CustomerAsync(host, "Ayşe Yılmaz");
        var cola = await ProductAsync(host, "Cola", "8690000000011", 10m);
        var invoices = host.Resolve<IInvoiceAppService>();
        var dto = Invoice("SalesInvoice", "A-1", customer, March, Line(cola, 1m, 10m));
        (dto.ShipmentStatus, dto.ShipmentDate, dto.ShipmentRemark) = ("Waiting", April, "Kargo ile");
        var id = Ok(await invoices.AddAsync(dto)).Id;
        var reminders = host.Resolve<IReminderRepository>();

        var reminder = Assert.Single(Ok(await reminders.GetListAsync(r => r.TransactionId == id)));
        Assert.Equal((April, "Kargo ile"), (reminder.RemindingDate, reminder.Remark));

        var shipped = Ok(await invoices.GetForEditAsync(id));
        // Switching to Shipped and updating must remove that reminder.
        shipped.ShipmentStatus = "Shipped";
        Ok(await invoices.UpdateAsync(id, shipped));
        Assert.Empty(Ok(await reminders.GetListAsync(r => r.TransactionId == id)));
    }

    [Fact]
    public async Task Paying_an_invoice_by_card_instead_of_cash_moves_its_cash_box_entry()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var customer = await CustomerAsync(host, "Ayşe Yılmaz");
        var cola = await ProductAsync(host, "Cola", "8690000000011", 10m);
        var (till, pos) = (await CashBoxAsync(host, "K1", "Kasa"), await CashBoxAsync(host, "K2", "POS"));
        var invoices = host.Resolve<IInvoiceAppService>();
        var dto = Invoice("SalesInvoice", "A-1", customer, March, Line(cola, 1m, 10m));
        (dto.PaymentType, dto.CaseDefinitionId, dto.CaseDefinitionId2, dto.Cash, dto.OnCredit) = ("Cash", till, pos, 12m, 0m);
        var id = Ok(await invoices.AddAsync(dto)).Id;
        var legs = host.Resolve<ICaseTransactionRepository>();
        Assert.Equal([(till, 12m)], Ok(await legs.GetListAsync(t => t.ReceiptId == $"Fatura{id}")).Select(l => (l.CaseDefinitionId!.Value, l.Debt!.Value)));

        var edit = Ok(await invoices.GetForEditAsync(id));
        (edit.PaymentType, edit.Cash, edit.CreditCard) = ("CreditCard", 0m, 12m);
        Ok(await invoices.UpdateAsync(id, edit));

        // After the edit, the single entry sits on the POS box with the same debt, and the
        // customer entry still owes 12.
        Assert.Equal([(pos, 12m)], Ok(await legs.GetListAsync(t => t.ReceiptId == $"Fatura{id}")).Select(l => (l.CaseDefinitionId!.Value, l.Debt!.Value)));
        Assert.Equal(12m, Ok(await host.Resolve<ICustomerTransactionRepository>().FirstOrDefaultAsync(t => t.ReceiptId == $"Fatura{id}")).Debt);
    }
}
