/*
 * Checks reminders on hosts from ContactHost. It tests which reminders count as due today, and how
 * a reminder tied to a stock transaction copies its date and remark onto that transaction when
 * added and when edited, on SQLite and PostgreSQL. It also checks that a reminder naming a
 * transaction that does not exist is still saved. LinkedAsync holds the shared flow, and
 * ShipmentAsync reads the transaction back through its repository.
 */
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Reminders;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Xunit;

namespace ZalnoRen.Tests.Contact;

[Collection("HostManager")]
public class ReminderTests
{
    [Fact]
    public async Task A_reminder_due_today_is_listed_as_due_and_one_due_tomorrow_is_not()
    {
        using var host = await ContactHost.SqliteAsync();
        var reminders = host.Resolve<IReminderAppService>();
        Assert.True((await reminders.AddAsync(new CreateReminderInput { RemindingDate = DateTime.Today, Remark = "Call the supplier" })).IsSuccess);
        // Due tomorrow, so GetTodayListAsync is expected to leave it out.
        Assert.True((await reminders.AddAsync(new CreateReminderInput { RemindingDate = DateTime.Today.AddDays(1), Remark = "Pay the rent" })).IsSuccess);

        // Read through the repository, not the app service.
        var due = await host.Resolve<IReminderRepository>().GetTodayListAsync();

        Assert.True(due.IsSuccess, due.Exception?.ToString());
        Assert.Equal(["Call the supplier"], due.Data!.Select(r => r.Remark));
    }

    [Fact]
    public Task A_reminder_linked_to_a_stock_transaction_writes_its_date_and_remark_onto_the_transaction_on_sqlite() => LinkedAsync("Sqlite");

    [Fact]
    public Task A_reminder_linked_to_a_stock_transaction_writes_its_date_and_remark_onto_the_transaction_on_postgresql() => LinkedAsync("Npgsql");

    /// <summary>
    /// Any provider other than "Sqlite" takes the PostgreSQL host; when that host is null the test
    /// ends early and passes.
    /// </summary>
    private static async Task LinkedAsync(string provider)
    {
        using var host = provider == "Sqlite" ? await ContactHost.SqliteAsync() : await ContactHost.PostgreSqlAsync();
        if (host is null) return;
        // The customer is added first because the stock transaction needs its id in CustomerId.
        var customer = (await host.Resolve<ICustomerRepository>().AddAsync(new CustomerEntity { CustomerCode = "C1", CustomerName = "Ayşe Yılmaz" })).Data!;
        var stock = host.Resolve<IStockTransactionRepository>();
        var transaction = (await stock.AddAsync(new StockTransactionEntity { CustomerId = customer.Id, DocumentNumber = "F-1", ShipmentStatus = "Waiting" })).Data!;
        var reminders = host.Resolve<IReminderAppService>();

        var added = await reminders.AddAsync(new CreateReminderInput { TransactionId = transaction.Id, RemindingDate = DateTime.Today.AddDays(3), Remark = "Ship F-1" });
        Assert.True(added.IsSuccess, added.Exception?.ToString());
        // Adding the reminder alone sets the transaction's ShipmentDate to the reminder date three
        // days ahead, and its ShipmentRemark to the reminder's remark.
        Assert.Equal((DateTime.Today.AddDays(3), "Ship F-1"), await ShipmentAsync(stock, transaction.Id));

        var id = added.Data!.Id;
        // The update moves the date to five days ahead and changes the remark, and both are
        // expected on the transaction again.
        var edited = await reminders.UpdateAsync(id, new UpdateReminderInput { Id = id, TransactionId = transaction.Id, RemindingDate = DateTime.Today.AddDays(5), Remark = "Ship F-1 late" });
        Assert.True(edited.IsSuccess, edited.Exception?.ToString());
        Assert.Equal((DateTime.Today.AddDays(5), "Ship F-1 late"), await ShipmentAsync(stock, transaction.Id));
    }

    [Fact]
    public async Task A_reminder_linked_to_a_transaction_that_is_gone_is_still_saved()
    {
        using var host = await ContactHost.SqliteAsync();
        var reminders = host.Resolve<IReminderAppService>();

        // TransactionId is a fresh Guid with no transaction behind it, yet the add still succeeds.
        var added = await reminders.AddAsync(new CreateReminderInput { TransactionId = Guid.NewGuid(), RemindingDate = DateTime.Today, Remark = "Ship F-9" });

        Assert.True(added.IsSuccess, added.Exception?.ToString());
        Assert.Equal(["Ship F-9"], (await reminders.GetAllAsync()).Data!.Select(r => r.Remark));
    }

    private static async Task<(DateTime?, string?)> ShipmentAsync(IStockTransactionRepository stock, Guid id)
    {
        // Reads the transaction again from the repository, so the assertion sees what was stored.
        var transaction = (await stock.GetByIdAsync(id)).Data!;
        return (transaction.ShipmentDate, transaction.ShipmentRemark);
    }
}
