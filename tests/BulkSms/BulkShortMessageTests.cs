using Autofac.Core;
using Obmerio.Communication.TopluSms;
using Obmerio.Core.Common;
using Obmerio.Primitives;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Application;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Sqlite;
using Xunit;
using ZalnoRen.Tests.Shared;
using static ZalnoRen.Tests.Shared.Responses;

namespace ZalnoRen.Tests.BulkSms;

[Collection("HostManager")]
public class BulkShortMessageTests
{
    /// <summary>
    /// The bulk message modules with the customer, location, cash-box and installment parts whose
    /// tables the customer lists read, on a migrated database; null for PostgreSQL without ZR_PG.
    /// </summary>
    private static async Task<ZalnoRenTestHost?> StartAsync(string provider)
    {
        IModule[] modules =
        [
            new ObmerioPrimitivesModule(), new BulkShortMessageApplicationModule(), new BulkShortMessageEntityFrameworkCoreModule(),
            new BulkShortMessageEntityFrameworkCoreSqliteModule(), new BulkShortMessageEntityFrameworkCorePostgreSqlModule(),
            new BulkShortMessageEntityFrameworkCoreSqlServerModule(),
            new CustomerEntityFrameworkCoreModule(), new CustomerEntityFrameworkCoreSqliteModule(), new CustomerEntityFrameworkCorePostgreSqlModule(),
            new LocationEntityFrameworkCoreSqliteModule(), new LocationEntityFrameworkCorePostgreSqlModule(),
            new CaseEntityFrameworkCoreModule(), new CaseEntityFrameworkCoreSqliteModule(), new CaseEntityFrameworkCorePostgreSqlModule(),
            new InstallmentEntityFrameworkCoreModule(), new InstallmentEntityFrameworkCoreSqliteModule(), new InstallmentEntityFrameworkCorePostgreSqlModule()
        ];
        var host = ZalnoRenTestHost.Start(provider, modules);
        if (host == null) return null;
        Assert.Contains(await host.AssertMigratedAsync(), c => c.EndsWith("BulkShortMessagesDbContext"));
        return host;
    }

    private static async Task<CustomerEntity> CustomerAsync(ZalnoRenTestHost host, string code, string name, string mobile) =>
        Ok(await host.Resolve<ICustomerRepository>().AddAsync(new CustomerEntity { CustomerCode = code, CustomerName = name, MobilePhone = mobile }));

    private static BulkShortMessageBatchDto Batch(DateTime date, params BulkShortMessageItemDto[] items) => new()
    {
        BatchDate = date, Channel = "TopluSms", BatchStatu = "Completed", CreatedBy = "admin", TotalCount = items.Length,
        SuccessCount = items.Count(i => i.ItemStatu == "Success"), FailedCount = items.Count(i => i.ItemStatu == "Failed"), Items = [.. items]
    };

    /// <summary>
    /// The debtors are listed, each gets its message through the TopluSms sender (pointed at a
    /// local listener that refuses the second number), and the batch is saved with each item's
    /// status, as the result report's finish step does.
    /// </summary>
    private static async Task BatchToTwoCustomersAsync(string provider)
    {
        using var host = await StartAsync(provider);
        if (host is null) return;
        var ayse = await CustomerAsync(host, "C1", "Ayşe Yılmaz", "5551112233");
        await CustomerAsync(host, "C2", "Mehmet Kaya", "5554445566");
        Ok(await host.Resolve<ICustomerTransactionRepository>().AddAsync(new CustomerTransactionEntity
        {
            CustomerId = ayse.Id, TransactionType = "Debt", DocumentNumber = "S-1", DocumentDate = DateTime.UtcNow.AddDays(-3), Debt = 250m
        }));
        var app = host.Resolve<IBulkShortMessageAppService>();
        var customers = Ok(await app.GetCustomerBalancesAsync(null, null)).OrderBy(c => c.CustomerName).ToList();
        Assert.Equal([250m, 0m], customers.Select(c => c.Balance ?? 0));

        using var api = new LocalHttpServer(request => (200, request.Body.Contains("5554445566")
            ? """{"response":{"status":{"code":"401","message":"Auth failed"}}}"""
            : """{"response":{"status":{"code":200,"message":"OK"},"order":{"id":4567}}}"""));
        using var http = new HttpClient();
        var sender = new TopluSmsApiSender(http, new TopluSmsApiSenderOptions
        {
            Key = "k", Hash = "h", Sender = "SHOP", EndpointUrl = api.BaseUrl + "v1/send-sms/json"
        }, host.Resolve<ITranslationSource>());
        var items = new List<BulkShortMessageItemDto>();
        foreach (var customer in customers)
        {
            var text = $"Sayın {customer.CustomerName}, {customer.Balance:0.00} TL bakiyeniz bulunmaktadır.";
            var result = await sender.SendAsync(text, [customer.MobilePhone!]);
            items.Add(new BulkShortMessageItemDto
            {
                CustomerId = customer.Id, CustomerName = customer.CustomerName!, PhoneNumber = customer.MobilePhone!, PhoneNumberType = "MobileNumber",
                MessageContent = text, LastSendAttemptDate = DateTime.Now, ItemStatu = result.IsSuccess ? "Success" : "Failed",
                Result = result.IsSuccess ? "OK" : $"{result.StatusCode} - {result.StatusMessage}"
            });
        }

        var batch = Ok(await app.SaveBatchAsync(Batch(DateTime.Now, [.. items])));

        Assert.Equal(2, api.Requests.Count);
        var saved = Assert.Single(Ok(await app.GetBatchesAsync()));
        Assert.Equal((batch.Id, 2, 1, 1), (saved.Id, saved.TotalCount, saved.SuccessCount, saved.FailedCount));
        var stored = Ok(await app.GetBatchItemsAsync(batch.Id)).OrderBy(i => i.CustomerName).ToList();
        Assert.Equal(["Success", "Failed"], stored.Select(i => i.ItemStatu));
        Assert.Equal("401 - Auth failed", stored[1].Result);
        Assert.Equal(ayse.Id, stored[0].CustomerId);
    }

    [Fact]
    public Task A_batch_to_two_customers_is_sent_and_each_items_status_recorded() => BatchToTwoCustomersAsync("Sqlite");

    [Fact]
    public Task A_batch_to_two_customers_is_sent_and_each_items_status_recorded_on_postgresql() => BatchToTwoCustomersAsync("Npgsql");

    /// <summary>
    /// The history screens: batches newest first, a customer's items newest first, and the last
    /// message of each customer taken from the newest send across batches.
    /// </summary>
    [Fact]
    public async Task History_lists_the_newest_send_of_each_customer_first()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var ayse = await CustomerAsync(host, "C1", "Ayşe Yılmaz", "5551112233");
        var app = host.Resolve<IBulkShortMessageAppService>();
        BulkShortMessageItemDto Item(string text, DateTime sent) => new()
        {
            CustomerId = ayse.Id, CustomerName = ayse.CustomerName, PhoneNumber = ayse.MobilePhone, MessageContent = text, LastSendAttemptDate = sent, ItemStatu = "Success"
        };
        var newer = Ok(await app.SaveBatchAsync(Batch(DateTime.Today.AddDays(-1), Item("Second", DateTime.Today.AddDays(-1)))));
        Ok(await app.SaveBatchAsync(Batch(DateTime.Today.AddDays(-5), Item("First", DateTime.Today.AddDays(-5)))));

        Assert.Equal(newer.Id, Ok(await app.GetBatchesAsync()).First().Id);
        Assert.Equal(["Second", "First"], Ok(await app.GetCustomerItemsAsync(ayse.Id)).Select(i => i.MessageContent));
        Assert.Equal("Second", Assert.Single(Ok(await app.GetLastMessagesByCustomerAsync())).Value.MessageContent);
        Assert.False((await app.SaveBatchAsync(null!)).IsSuccess);
    }

    /// <summary>
    /// The overdue lists hold only installments marked past due that still have a rest to pay: one
    /// row per customer with their count, and one row per installment.
    /// </summary>
    [Fact]
    public async Task Overdue_lists_hold_the_unpaid_past_due_installments()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var ayse = await CustomerAsync(host, "C1", "Ayşe Yılmaz", "5551112233");
        var plan = Ok(await host.Resolve<IInstallmentPlanRepository>().AddAsync(new InstallmentPlanEntity
        {
            CustomerId = ayse.Id, DocumentNumber = "P-1", SourceType = "SalesInvoice", InstallmentPlanStatus = "Active", TransactionDate = DateTime.Today.AddMonths(-2),
            TotalAmount = 300m, InstallmentCount = 3, FirstInstallmentDate = DateTime.Today.AddMonths(-1)
        }));
        var installments = host.Resolve<IInstallmentRepository>();
        InstallmentEntity Slice(int order, DateTime due, decimal paid) => new()
        {
            CustomerId = ayse.Id, DocumentNumber = $"P-1/{order}", InstallmentPlanId = plan.Id, OrderNumber = order, DueDate = due, Amount = 100m, PaidAmount = paid,
            InstallmentStatus = paid > 0 ? "Paid" : "Pending_NotDue"
        };
        Ok(await installments.UpsertByPlanIdAsync(plan.Id, [Slice(1, DateTime.Today.AddMonths(-1), 100m), Slice(2, DateTime.Today.AddDays(-3), 0m), Slice(3, DateTime.Today.AddMonths(1), 0m)]));
        Ok(await installments.MarkOverdueInstallmentsAsync(DateTime.Today));
        var app = host.Resolve<IBulkShortMessageAppService>();

        var balance = Assert.Single(Ok(await app.GetOverdueInstallmentBalancesAsync(DateTime.Today)));
        Assert.Equal((ayse.Id, 1, 100m, DateTime.Today.AddDays(-3)), (balance.Id, balance.OverdueCount, balance.Balance ?? 0, balance.OldestDueDate));
        var detail = Assert.Single(Ok(await app.GetOverdueInstallmentDetailsAsync(DateTime.Today)));
        Assert.Equal((ayse.Id, 2, 100m), (detail.CustomerId, detail.OrderNumber, detail.Balance ?? 0));
    }
}
