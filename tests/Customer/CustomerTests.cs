/*
 * Tests the customer application services on migrated hosts. It covers groups and customers,
 * account transactions and the balances they produce, activities, properties, validation, and the
 * rules that refuse deletes while related records exist. StartAsync builds the host for a provider
 * from Modules and checks that the customer context was migrated. TwoCustomersAsync seeds one
 * group with two customers, which most tests start from; Movement builds an account transaction
 * input, and DetailListAsync runs a filtered list request and casts the rows. Only the activity
 * test also runs on PostgreSQL, ending early when no such host is available.
 */
using Autofac.Core;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Primitives;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Customer.Application;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerActivities;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerGroups;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerProperties;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerTransactions;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Sqlite;
using Telerik.DataSource;
using Xunit;
using ZalnoRen.Tests.Shared;
using static ZalnoRen.Tests.Shared.Responses;

namespace ZalnoRen.Tests.Customer;

[Collection("HostManager")]
public class CustomerTests
{
    /// <summary>
    /// A method, so each call returns new module instances; Location lists only its SQLite and
    /// PostgreSQL modules, and only the customer store adds SQL Server.
    /// </summary>
    private static IModule[] Modules() =>
    [
        new ObmerioPrimitivesModule(), new CustomerApplicationModule(), new CustomerEntityFrameworkCoreModule(),
        new CustomerEntityFrameworkCoreSqliteModule(), new CustomerEntityFrameworkCorePostgreSqlModule(), new CustomerEntityFrameworkCoreSqlServerModule(),
        new LocationEntityFrameworkCoreSqliteModule(), new LocationEntityFrameworkCorePostgreSqlModule(),
        new CaseEntityFrameworkCoreModule(), new CaseEntityFrameworkCoreSqliteModule(), new CaseEntityFrameworkCorePostgreSqlModule(),
        new StockEntityFrameworkCoreModule(), new StockEntityFrameworkCoreSqliteModule(), new StockEntityFrameworkCorePostgreSqlModule(),
        new InstallmentEntityFrameworkCoreModule(), new InstallmentEntityFrameworkCoreSqliteModule(), new InstallmentEntityFrameworkCorePostgreSqlModule()
    ];

    /// <summary>
    /// The customer modules, with the cash-box, stock and installment stores the customer delete and
    /// lists read (customers before stock: its transactions' foreign key names their table), on a
    /// migrated database; null when PostgreSQL is asked for without ZR_PG.
    /// </summary>
    private static async Task<ZalnoRenTestHost?> StartAsync(string provider)
    {
        // Start returns null when the requested provider's database is not available.
        var host = ZalnoRenTestHost.Start(provider, Modules());
        if (host == null) return null;
        // The customer context must be among the migrated ones; other contexts are not counted,
        // unlike the exact count in ContactHost.
        Assert.Contains(await host.AssertMigratedAsync(), c => c.EndsWith("CustomersDbContext"));
        return host;
    }

    /// <summary>
    /// Both customers are Buyer and Active in the new group, and the tuple holds the group id and
    /// the two customer ids in the order they were added.
    /// </summary>
    private static async Task<(Guid Group, Guid First, Guid Second)> TwoCustomersAsync(ZalnoRenTestHost host)
    {
        // Ok is applied to each response and its result is used as the record, here the group with
        // its new Id.
        var group = Ok(await host.Resolve<ICustomerGroupAppService>().AddAsync(new CreateCustomerGroupInput { GroupName = "Toptan", IsActive = true }));
        var customers = host.Resolve<ICustomerAppService>();
        var first = Ok(await customers.AddAsync(new CreateCustomerInput
        {
            CustomerGroupId = group.Id, CustomerCode = "C1", CustomerName = "Ayşe Yılmaz", CustomerType = "Buyer", CustomerStatu = "Active"
        }));
        var second = Ok(await customers.AddAsync(new CreateCustomerInput
        {
            CustomerGroupId = group.Id, CustomerCode = "C2", CustomerName = "Mehmet Kaya", CustomerType = "Buyer", CustomerStatu = "Active"
        }));
        return (group.Id, first.Id, second.Id);
    }

    /// <summary>
    /// TransactionType follows which amount is given: Movement(id, 1250.50m, null) is a Debt,
    /// Movement(id, null, 400m) a Receivable, and two nulls also give Receivable.
    /// </summary>
    private static CreateCustomerTransactionInput Movement(Guid customerId, decimal? debt, decimal? receivable, string document = "D-1") => new()
    {
        CustomerId = customerId, TransactionType = debt.HasValue ? "Debt" : "Receivable", DocumentNumber = document,
        DocumentDate = DateTime.Today, Debt = debt, Receivable = receivable
    };

    /// <summary>
    /// Wraps the filters in a request with no page or page size set, and casts the result rows to
    /// T.
    /// </summary>
    private static async Task<List<T>> DetailListAsync<T>(Func<DataSourceRequest, Task<ServiceResponse<DataSourceResult>>> list, params IFilterDescriptor[] filters)
        => Ok(await list(new DataSourceRequest { Filters = [.. filters] })).Data.Cast<T>().ToList();

    [Fact]
    public async Task Two_customers_of_a_group_are_listed_filtered_edited_and_one_deleted()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var ids = await TwoCustomersAsync(host);
        var customers = host.Resolve<ICustomerAppService>();

        // Both lists are taken before the edit and the delete, so they show the two customers as
        // first added.
        var all = await DetailListAsync<CustomerDto>(customers.GetDetailListAsync);
        // The Contains filter matches only the second customer's name.
        var filtered = await DetailListAsync<CustomerDto>(customers.GetDetailListAsync, new FilterDescriptor("CustomerName", FilterOperator.Contains, "Kaya"));
        var edit = Ok(await customers.GetByIdAsync(ids.First));
        // The update input is filled from the record read back and changes only the name and
        // mobile phone, so the other required fields keep their values.
        Ok(await customers.UpdateAsync(ids.First, new UpdateCustomerInput
        {
            CustomerGroupId = edit.CustomerGroupId, CustomerCode = edit.CustomerCode, CustomerName = "Ayşe Demir",
            CustomerType = edit.CustomerType, CustomerStatu = edit.CustomerStatu, MobilePhone = "5551112233"
        }));
        Ok(await customers.DeleteAsync(ids.Second));

        // Order() makes the check independent of the order in which the list returns rows.
        Assert.Equal(["Ayşe Yılmaz", "Mehmet Kaya"], all.Select(c => c.CustomerName).Order());
        // Each row carries its group's name as CustomerGroupName.
        Assert.All(all, c => Assert.Equal("Toptan", c.CustomerGroupName));
        Assert.Equal(ids.Second, Assert.Single(filtered).Id);
        // With no argument, the remaining list holds only the first customer, with the edited name
        // and phone.
        var left = Assert.Single(Ok(await customers.GetDetailListAsync()));
        Assert.Equal((ids.First, "Ayşe Demir", "5551112233", "C1"), (left.Id, left.CustomerName, left.MobilePhone, left.CustomerCode));
    }

    [Fact]
    public async Task A_debit_and_a_credit_give_the_customers_balance_and_show_in_its_transaction_list()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var ids = await TwoCustomersAsync(host);
        var transactions = host.Resolve<ICustomerTransactionAppService>();

        // A 1250.50 debt on F-1 and a 400 receivable on T-1, both for the first customer.
        Ok(await transactions.AddAsync(Movement(ids.First, 1250.50m, null, "F-1")));
        Ok(await transactions.AddAsync(Movement(ids.First, null, 400m, "T-1")));

        var customer = Ok(await host.Resolve<ICustomerAppService>().GetDetailByIdAsync(ids.First));
        // Balance is debt minus receivable: 1250.50 − 400 = 850.50.
        Assert.Equal((1250.50m, 400m, 850.50m), (customer.TotalDebt, customer.TotalReceivable, customer.Balance));
        // InstallableBalance is expected to equal the whole balance in this case.
        Assert.Equal(850.50m, customer.InstallableBalance);
        var other = Ok(await host.Resolve<ICustomerAppService>().GetDetailByIdAsync(ids.Second));
        // A customer with no transactions has a zero balance.
        Assert.Equal(0m, other.Balance);
        // Filtered by customer id, so only the first customer's two rows come back, each with that
        // customer's name.
        var rows = await DetailListAsync<CustomerTransactionDto>(transactions.GetDetailListAsync,
            new FilterDescriptor("CustomerId", FilterOperator.IsEqualTo, ids.First));
        Assert.Equal(["F-1", "T-1"], rows.Select(r => r.DocumentNumber).Order());
        Assert.All(rows, r => Assert.Equal("Ayşe Yılmaz", r.CustomerName));
    }

    [Fact]
    public Task An_activity_is_recorded_and_listed_with_its_customer_on_sqlite() => ActivityAsync("Sqlite");

    [Fact]
    public Task An_activity_is_recorded_and_listed_with_its_customer_on_postgresql() => ActivityAsync("Npgsql");

    private static async Task ActivityAsync(string provider)
    {
        // Null for PostgreSQL when it is unavailable, in which case the test passes without
        // running.
        using var host = await StartAsync(provider);
        if (host == null) return;
        var ids = await TwoCustomersAsync(host);
        var activities = host.Resolve<ICustomerActivityAppService>();
        // UTC, as Npgsql takes it for timestamptz columns.
        var date = new DateTime(2026, 3, 2, 10, 30, 0, DateTimeKind.Utc);

        var call = Ok(await activities.AddAsync(new CreateCustomerActivityInput
        {
            CustomerId = ids.Second, ActivityType = "Call", ActivityStatus = "Completed", Title = "Ödeme hatırlatma",
            ActivityDate = date, UserName = "admin"
        }));

        var rows = await DetailListAsync<CustomerActivityDto>(activities.GetDetailListAsync,
            new FilterDescriptor("CustomerId", FilterOperator.IsEqualTo, ids.Second));
        var row = Assert.Single(rows);
        // The row must come back with the same id, the customer's name, the title and the exact
        // date.
        Assert.Equal((call.Id, "Mehmet Kaya", "Ödeme hatırlatma", date), (row.Id, row.CustomerName, row.Title, row.ActivityDate));
        // The first customer gets no rows, so the filter keeps activities to their own customer.
        Assert.Empty(await DetailListAsync<CustomerActivityDto>(activities.GetDetailListAsync,
            new FilterDescriptor("CustomerId", FilterOperator.IsEqualTo, ids.First)));
    }

    [Fact]
    public async Task A_customer_without_a_name_is_refused()
    {
        using var host = (await StartAsync("Sqlite"))!;
        // CustomerGroupId is a random Guid and the input still becomes valid once named, so
        // validation does not look the group up.
        var input = new CreateCustomerInput { CustomerGroupId = Guid.NewGuid(), CustomerType = "Buyer", CustomerStatu = "Active" };
        await input.InitializeAsync();

        await input.ValidateAsync();

        Assert.False(input.IsValid);
        var L = host.Resolve<ITranslationSource>();
        // The expected message is the translated key, with the translated field name put into its
        // placeholder.
        Assert.Equal(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerName"]), input[nameof(CreateCustomerInput.CustomerName)]);
        input.CustomerName = "Ayşe Yılmaz";
        await input.ValidateAsync();
        // input.Error is shown if the input is still invalid.
        Assert.True(input.IsValid, input.Error);
    }

    [Fact]
    public async Task Customers_with_account_or_stock_transactions_and_a_group_with_customers_are_not_deleted()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var ids = await TwoCustomersAsync(host);
        // The first customer gets an account transaction, and the second only a stock transaction.
        Ok(await host.Resolve<ICustomerTransactionAppService>().AddAsync(Movement(ids.First, 10m, null)));
        // Added straight through the stock repository, yet the stock transaction still blocks the
        // customer's delete.
        Ok(await host.Resolve<IStockTransactionRepository>().AddAsync(new StockTransactionEntity { CustomerId = ids.Second, DocumentNumber = "F-1" }));
        var L = host.Resolve<ITranslationSource>();

        var customer = await host.Resolve<ICustomerAppService>().DeleteAsync(ids.First);
        var stockCustomer = await host.Resolve<ICustomerAppService>().DeleteAsync(ids.Second);
        // The group still has both customers.
        var group = await host.Resolve<ICustomerGroupAppService>().DeleteAsync(ids.Group);

        Assert.False(customer.IsSuccess);
        // All three refusals carry the same translated message.
        Assert.Equal(L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"], customer.Message);
        Assert.Equal(L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"], stockCustomer.Message);
        Assert.False(group.IsSuccess);
        Assert.Equal(L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"], group.Message);
        // Both customers are still there after the refused deletes.
        Assert.Equal(2, Ok(await host.Resolve<ICustomerAppService>().GetAllAsync()).Count);
    }

    [Fact]
    public async Task A_transaction_without_a_linked_receipt_is_deleted_alone_and_an_unknown_one_is_not_found()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var ids = await TwoCustomersAsync(host);
        var transactions = host.Resolve<ICustomerTransactionAppService>();
        // A 75 debt and a 25 receivable; only the debt is deleted.
        var debit = Ok(await transactions.AddAsync(Movement(ids.First, 75m, null)));
        var credit = Ok(await transactions.AddAsync(Movement(ids.First, null, 25m)));

        // DeleteWithDetailsAsync succeeds for a transaction with no linked receipt and removes
        // only that row.
        Ok(await transactions.DeleteWithDetailsAsync(debit.Id));
        // A Guid with no transaction behind it is expected to fail.
        var unknown = await transactions.DeleteWithDetailsAsync(Guid.NewGuid());

        Assert.Equal(credit.Id, Assert.Single(Ok(await transactions.GetAllAsync())).Id);
        Assert.False(unknown.IsSuccess);
        // With only the 25 receivable left, the balance is 0 − 25 = −25.
        Assert.Equal(-25m, Ok(await host.Resolve<ICustomerAppService>().GetDetailByIdAsync(ids.First)).Balance);
    }

    [Fact]
    public async Task Customer_properties_are_added_edited_read_per_customer_and_go_with_the_customer()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var ids = await TwoCustomersAsync(host);
        var properties = host.Resolve<ICustomerPropertyAppService>();

        // The second customer gets two properties, and Discount then changes from 5 to 7 through
        // UpdateAsync with the id from the add.
        var discount = Ok(await properties.AddAsync(new CreateCustomerPropertyInput { CustomerId = ids.Second, Name = "Discount", Value = "5" }));
        Ok(await properties.AddAsync(new CreateCustomerPropertyInput { CustomerId = ids.Second, Name = "PriceList", Value = "B" }));
        Ok(await properties.UpdateAsync(discount.Id, new UpdateCustomerPropertyInput { CustomerId = ids.Second, Name = "Discount", Value = "7" }));

        var read = Ok(await properties.GetPropertiesAsync(ids.Second));
        // The pairs are ordered before comparing, so the stored order does not matter.
        Assert.Equal([("Discount", "7"), ("PriceList", "B")], read.Select(p => (p.Name, p.Value)).Order());
        // Properties are read per customer, and the first customer has none.
        Assert.Empty(Ok(await properties.GetPropertiesAsync(ids.First)));
        // The second customer has properties but no transactions, so its delete succeeds and its
        // properties are expected to go with it.
        Ok(await host.Resolve<ICustomerAppService>().DeleteAsync(ids.Second));
        Assert.Empty(Ok(await properties.GetPropertiesAsync(ids.Second)));
    }
}
