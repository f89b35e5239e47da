/*
 * Runs the cash-box module together with the customer module against a migrated database. One
 * shared scenario runs on both SQLite and PostgreSQL; the other tests use SQLite only. Entry
 * builds transaction inputs with debt and receivable split by type. CaseJobs takes one box, group
 * and set of transactions through listing, totals and delete, and checks the customer ledger entry
 * a collection writes. The remaining tests cover a refused group delete, the paired delete of a
 * transfer and the input validator.
 */
using System.Reflection;
using Autofac;
using Autofac.Core;
using Obmerio.Primitives;
using Obmerio.ZalnoRen.Lite.Case.Application;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactionGroups;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Telerik.DataSource;
using Xunit;
using ZalnoRen.Tests.Shared;

namespace ZalnoRen.Tests.Case;

[Collection("HostManager")]
public class CaseTests
{
    /// <summary>
    /// Two fixed times on consecutive days; the listing and range totals below rely on the expense
    /// falling on the second.
    /// </summary>
    private static readonly DateTime Day1 = new(2025, 3, 10, 9, 30, 0);
    private static readonly DateTime Day2 = new(2025, 3, 11, 14, 0, 0);

    /// <summary>The cash-box and customer modules on a migrated database; null for PostgreSQL without ZR_PG.</summary>
    private static async Task<ZalnoRenTestHost?> StartAsync(string provider)
    {
        IModule[] modules =
        [
            new ObmerioPrimitivesModule(), new CaseApplicationModule(), new CaseEntityFrameworkCoreModule(),
            new CaseEntityFrameworkCoreSqliteModule(), new CaseEntityFrameworkCorePostgreSqlModule(),
            new CustomerEntityFrameworkCoreModule(), new CustomerEntityFrameworkCoreSqliteModule(), new CustomerEntityFrameworkCorePostgreSqlModule()
        ];
        // The instalment links a transaction delete clears belong to the Installment part, not loaded here.
        var host = ZalnoRenTestHost.Start(provider, modules, b => b.Register(_ => DispatchProxy.Create<IInstallmentCaseTransactionRepository, NoInstallmentLinks>()));
        // A null host is passed on so the caller can skip the run.
        if (host == null) return null;
        // Among the migrated contexts there must be the cash-box one, alongside whatever the
        // customer modules migrate.
        Assert.Contains(await host.AssertMigratedAsync(), c => c.EndsWith("CasesDbContext"));
        return host;
    }

    /// <summary>
    /// As the add screen saves (AddCaseTransactionViewModel.OnBeforeSave): a collection's amount is
    /// the box's input (Debt), an expense's or payment's its output (Receivable).
    /// </summary>
    private static CreateCaseTransactionInput Entry(string type, DateTime date, Guid box, Guid group, decimal amount, Guid? customer = null) => new()
    {
        TransactionType = type, TransactionDate = date, CaseDefinitionId = box, CaseTransactionGroupId = group, CustomerId = customer,
        Amount = amount, Debt = type == "Collection" ? amount : 0m, Receivable = type == "Collection" ? 0m : amount
    };

    [Fact]
    public Task Boxes_groups_income_expense_listing_totals_and_delete_on_sqlite() => CaseJobs("Sqlite");

    [Fact]
    public Task Boxes_groups_income_expense_listing_totals_and_delete_on_postgresql() => CaseJobs("Npgsql");

    private static async Task CaseJobs(string provider)
    {
        using var host = await StartAsync(provider);
        // When no host was started, the scenario ends here and the test passes without asserting
        // anything.
        if (host == null) return;
        var boxes = host.Resolve<ICaseDefinitionAppService>();
        var groups = host.Resolve<ICaseTransactionGroupAppService>();
        var transactions = host.Resolve<ICaseTransactionAppService>();

        // Define a cash box and a transaction group.
        var box = (await boxes.AddAsync(new CreateCaseDefinitionInput { Code = "K1", CaseName = "Merkez Kasa", IsActive = true })).Data!;
        var group = (await groups.AddAsync(new CreateCaseTransactionGroupInput { GroupName = "Kira", IsActive = true })).Data!;
        Assert.NotEqual(Guid.Empty, box.Id);
        Assert.Equal(["Kira"], (await groups.GetAllAsync()).Data!.Select(g => g.GroupName));

        // Record income (a collection from a customer) and an expense.
        var customer = (await host.Resolve<ICustomerRepository>().AddAsync(new CustomerEntity { CustomerCode = "C1", CustomerName = "Ayşe" })).Data!;
        // Entry splits by type: the collection of 500 gets Debt 500 and Receivable 0, the expense
        // of 120 gets Debt 0 and Receivable 120.
        var income = await transactions.AddAsync(Entry("Collection", Day1, box.Id, group.Id, 500m, customer.Id));
        var expense = await transactions.AddAsync(Entry("Expense", Day2, box.Id, group.Id, 120m));
        Assert.True(income.IsSuccess, income.Exception?.ToString());
        Assert.True(expense.IsSuccess, expense.Exception?.ToString());

        // The collection is booked on the customer's account under the cash entry's receipt key.
        var ledger = host.Resolve<ICustomerTransactionRepository>();
        // The ledger row is found by a receipt id built from a fixed prefix and the cash entry's
        // id.
        var booked = (await ledger.FirstOrDefaultAsync(t => t.ReceiptId == $"Kasa{income.Data!.Id}")).Data!;
        // The sides are mirrored: the 500 the cash box takes in as Debt appears as 500 Receivable
        // on the customer's account, with Debt 0.
        Assert.Equal(("CaseCollection", 500m, 0m), (booked.TransactionType, booked.Receivable!.Value, booked.Debt!.Value));

        // List the transactions of a date: only the expense, with its group's name.
        var page = (await transactions.GetDetailListAsync(host.TransactionsBetween(Day2.Date, Day2.Date.AddDays(1)))).Data!;
        // The page data is untyped, so the single row is checked to be a transaction DTO before
        // its fields are read.
        var row = Assert.IsType<CaseTransactionDto>(Assert.Single(page.Data.Cast<object>()));
        Assert.Equal(("Expense", 120m, "Kira"), (row.TransactionType, row.Receivable!.Value, row.CaseTransactionGroupName));

        // The box's totals: in and out over all dates, and for the first day only.
        var all = Assert.IsType<CaseDefinitionDto>(Assert.Single((await boxes.GetDetailListAsync(new DataSourceRequest(), null, null)).Data!.Data.Cast<object>()));
        // Over all dates: 500 in, 120 out, and 500 - 120 = 380 both as range balance and as last
        // balance.
        Assert.Equal((500m, 120m, 380m, 380m), (all.CaseInput, all.CaseOutput, all.CaseBalance, all.LastBalance));
        var firstDay = Assert.IsType<CaseDefinitionDto>(Assert.Single((await boxes.GetDetailListAsync(new DataSourceRequest(), Day1, Day2)).Data!.Data.Cast<object>()));
        // Between the two timestamps only the collection counts, because the expense dated exactly
        // at the upper bound falls outside. The range balance is 500, while the last balance stays
        // 380 across all entries.
        Assert.Equal((500m, 0m, 500m, 380m), (firstDay.CaseInput, firstDay.CaseOutput, firstDay.CaseBalance, firstDay.LastBalance));
        Assert.Equal("K1", firstDay.Code);

        // Delete the collection: its customer entry goes with it, the expense stays.
        var toDelete = (await transactions.GetByIdAsync(income.Data.Id)).Data!;
        Assert.True((await transactions.DeleteWithDetailsAsync(toDelete)).Data);
        Assert.Equal([expense.Data!.Id], (await transactions.GetAllAsync()).Data!.Select(t => t.Id));
        // The ledger row under the same receipt id is gone as well.
        Assert.Null((await ledger.FirstOrDefaultAsync(t => t.ReceiptId == $"Kasa{income.Data.Id}")).Data);
    }

    [Fact]
    public async Task A_group_still_used_by_a_transaction_is_not_deleted()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var groups = host.Resolve<ICaseTransactionGroupAppService>();
        var transactions = host.Resolve<ICaseTransactionAppService>();
        var used = (await groups.AddAsync(new CreateCaseTransactionGroupInput { GroupName = "Kira", IsActive = true })).Data!;
        var unused = (await groups.AddAsync(new CreateCaseTransactionGroupInput { GroupName = "Elektrik", IsActive = true })).Data!;
        // The box id is a fresh Guid with no box behind it; only the group link matters for this
        // test.
        Assert.True((await transactions.AddAsync(Entry("Expense", Day1, Guid.NewGuid(), used.Id, 50m))).IsSuccess);

        var refused = await groups.DeleteAsync(used.Id);

        // The group still referenced by the expense is refused.
        Assert.False(refused.IsSuccess);
        // The unused group is deleted, so only the used one remains listed.
        Assert.True((await groups.DeleteAsync(unused.Id)).Data);
        Assert.Equal(["Kira"], (await groups.GetAllAsync()).Data!.Select(g => g.GroupName));
    }

    [Fact]
    public async Task Deleting_one_side_of_a_transfer_deletes_both()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var transactions = host.Resolve<ICaseTransactionAppService>();
        Guid boxA = Guid.NewGuid(), boxB = Guid.NewGuid(), group = Guid.NewGuid();
        // Through Entry, the output side books 200 as Receivable on the first box.
        var output = (await transactions.AddAsync(Entry("Transfer", Day1, boxA, group, 200m))).Data!;
        // As the add screen saves a transfer: the input row points at the output row.
        var input = Entry("Transfer", Day1, boxB, group, 0m);
        (input.Debt, input.TransferId) = (200m, output.Id);
        Assert.True((await transactions.AddAsync(input)).IsSuccess);
        var other = (await transactions.AddAsync(Entry("Expense", Day1, boxA, group, 5m))).Data!;

        // Deleting the output row also removes the input row that points at it, leaving only the
        // unrelated expense.
        Assert.True((await transactions.DeleteWithDetailsAsync((await transactions.GetByIdAsync(output.Id)).Data!)).Data);

        Assert.Equal([other.Id], (await transactions.GetAllAsync()).Data!.Select(t => t.Id));
    }

    [Fact]
    public async Task The_transaction_validator_refuses_a_missing_type_and_a_collection_without_customer_but_not_a_missing_amount()
    {
        using var host = (await StartAsync("Sqlite"))!;
        // Each input is a model that validates itself; its errors are read back by property name
        // through its indexer.
        var untyped = Entry("", Day1, Guid.NewGuid(), Guid.NewGuid(), 10m);
        var noCustomer = Entry("Collection", Day1, Guid.NewGuid(), Guid.NewGuid(), 10m);
        var noAmount = Entry("Expense", Day1, Guid.NewGuid(), Guid.NewGuid(), 0m);
        // Amount, Debt and Receivable are all cleared for this input.
        noAmount.Amount = noAmount.Debt = noAmount.Receivable = null;
        foreach (var input in new[] { untyped, noCustomer, noAmount })
        {
            // Initialization runs before each validation.
            await input.InitializeAsync();
            await input.ValidateAsync();
        }

        Assert.NotEmpty(untyped[nameof(CreateCaseTransactionInput.TransactionType)]);
        Assert.NotEmpty(noCustomer[nameof(CreateCaseTransactionInput.CustomerId)]);
        // Both the untyped entry and the collection without a customer come out invalid.
        Assert.Equal((false, false), (untyped.IsValid, noCustomer.IsValid));
        // The rules name no amount: an entry without one passes as the validator has it.
        Assert.True(noAmount.IsValid);
    }
}
