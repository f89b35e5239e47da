/*
 * Integration tests for banks, branches, accounts, single movements and transfers, and for their
 * reversal or cancellation. Each test starts a fresh host on a migrated database through
 * StartAsync, seeds it with OpenAccountsAsync, then drives the app services. Balances are read
 * back from the account detail list and statements from the transaction detail list. Two scenarios
 * run on both SQLite and PostgreSQL, and the PostgreSQL runs return early when StartAsync gives
 * null. Some refusals are checked on the repositories directly, with entities built by Entity.
 */
using Autofac.Core;
using Obmerio.Core.Common;
using Obmerio.Primitives;
using Obmerio.ZalnoRen.Lite.Bank.Application;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Accounts;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Banks;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Branches;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transfers;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.SqlServer;
using Telerik.DataSource;
using Xunit;
using ZalnoRen.Tests.Shared;
using static ZalnoRen.Tests.Shared.Responses;

namespace ZalnoRen.Tests.Bank;

[Collection("HostManager")]
public class BankTests
{
    /// <summary>
    /// All three provider modules are registered in every host; only the provider string passed to
    /// ZalnoRenTestHost.Start differs between runs.
    /// </summary>
    internal static IModule[] Modules() =>
    [
        new ObmerioPrimitivesModule(), new BankApplicationModule(), new BankEntityFrameworkCoreModule(),
        new BankEntityFrameworkCoreSqliteModule(), new BankEntityFrameworkCorePostgreSqlModule(), new BankEntityFrameworkCoreSqlServerModule()
    ];

    /// <summary>The bank modules on a migrated database; null when PostgreSQL is asked for without ZR_PG.</summary>
    internal static async Task<ZalnoRenTestHost?> StartAsync(string provider, params IModule[] more)
    {
        // Callers' extra modules, such as the Case and Customer ones, are appended after the bank
        // modules.
        var host = ZalnoRenTestHost.Start(provider, [.. Modules(), .. more]);
        if (host == null) return null;
        // Matching the context name by suffix checks that the bank schema was migrated without
        // depending on its namespace.
        Assert.Contains(await host.AssertMigratedAsync(), c => c.EndsWith("BanksDbContext"));
        return host;
    }

    /// <summary>
    /// Tests use First as the funded account and Second as the empty one.
    /// </summary>
    internal sealed record Accounts(Guid BankId, Guid BranchId, Guid First, Guid Second);

    /// <summary>A bank, one branch and two accounts opened with 1000 and 0.</summary>
    internal static async Task<Accounts> OpenAccountsAsync(ZalnoRenTestHost host)
    {
        var bank = Ok(await host.Resolve<IBankAppService>().AddAsync(new CreateBankInput { Code = "0010", Name = "Ziraat" }));
        var branch = Ok(await host.Resolve<IBankBranchAppService>().AddAsync(
            new CreateBankBranchInput { BankId = bank.Id, Code = "001", Name = "Merkez", BankBranchStatu = "Active" }));
        var accounts = host.Resolve<IBankAccountAppService>();
        // The first account names only its branch; the repository takes the bank from it.
        var first = Ok(await accounts.AddAsync(new CreateBankAccountInput
        {
            BankBranchId = branch.Id, AccountCode = "A1", AccountName = "Vadesiz TL", CurrencyType = "TRY", IBAN = "TR01", OpeningBalance = 1000
        }));
        // This account names a bank and a branch that match, so it passes the ownership check that
        // the refusal test fails on purpose.
        var second = Ok(await accounts.AddAsync(new CreateBankAccountInput
        {
            BankId = bank.Id, BankBranchId = branch.Id, AccountCode = "A2", AccountName = "Ticari TL", CurrencyType = "TRY", IBAN = "TR02"
        }));
        return new(bank.Id, branch.Id, first.Id, second.Id);
    }

    /// <summary>
    /// Builds a posted TRY movement dated now; as the statement test shows, "In" adds to the
    /// balance and "Out" subtracts.
    /// </summary>
    internal static CreateBankTransactionInput Movement(Guid accountId, string type, string direction, decimal amount) => new()
    {
        BankAccountId = accountId, TransactionTypeCode = type, DirectionCode = direction, StatusCode = "Posted",
        TransactionDate = DateTime.Now, Amount = amount, CurrencyType = "TRY"
    };

    private static async Task<List<BankTransactionDto>> StatementAsync(ZalnoRenTestHost host, Guid accountId)
    {
        // Filters the transaction detail list to one account; each row carries its running
        // BankBalance and its BankInput.
        var request = new DataSourceRequest { Filters = [new FilterDescriptor("BankAccountId", FilterOperator.IsEqualTo, accountId)] };
        var page = Ok(await host.Resolve<IBankTransactionAppService>().GetDetailListAsync(request));
        return page.Data.Cast<BankTransactionDto>().ToList();
    }

    private static async Task<decimal?> BalanceAsync(ZalnoRenTestHost host, Guid accountId)
    {
        var page = Ok(await host.Resolve<IBankAccountAppService>().GetDetailListAsync(new DataSourceRequest()));
        // Reads one account's current balance from the full account detail list; Single throws if
        // the id is missing.
        return page.Data.Cast<BankAccountDto>().Single(a => a.Id == accountId).BankBalance;
    }

    /// <summary>
    /// Looks up a translation key, so refusal messages are compared with the text the current
    /// culture yields rather than fixed strings.
    /// </summary>
    private static string L(ZalnoRenTestHost host, string key) => host.Resolve<ITranslationSource>()[key];

    [Fact]
    public async Task A_bank_a_branch_and_two_accounts_are_added_and_listed_with_the_branch()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var ids = await OpenAccountsAsync(host);

        var page = Ok(await host.Resolve<IBankAccountAppService>().GetDetailListAsync(new DataSourceRequest()));
        var rows = page.Data.Cast<BankAccountDto>().OrderBy(a => a.AccountCode).ToList();

        Assert.Equal(["A1", "A2"], rows.Select(a => a.AccountCode));
        // Both rows report the bank id, including A1, which was added with only its branch.
        Assert.All(rows, a => Assert.Equal((ids.BankId, "001", "Merkez"), (a.BankId!.Value, a.BranchCode, a.BranchName)));
        // Sorted by code, A1 carries its 1000 opening balance and A2 carries 0.
        Assert.Equal([1000m, 0m], rows.Select(a => a.BankBalance!.Value));
    }

    [Fact]
    public async Task An_account_on_another_banks_branch_is_refused_and_a_bank_with_branches_is_not_deleted()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var ids = await OpenAccountsAsync(host);
        var other = Ok(await host.Resolve<IBankAppService>().AddAsync(new CreateBankInput { Code = "0062", Name = "Garanti" }));

        var refused = await host.Resolve<IBankAccountAppService>().AddAsync(new CreateBankAccountInput
        {
            BankId = other.Id, BankBranchId = ids.BranchId, AccountCode = "B1", AccountName = "Yanlış", CurrencyType = "TRY"
        });
        // The bank still has a branch and accounts, so this delete is expected to fail.
        var deleted = await host.Resolve<IBankAppService>().DeleteAsync(ids.BankId);

        Assert.False(refused.IsSuccess);
        Assert.Equal(L(host, "BankAccount_BranchDoesNotBelongToBank"), refused.Message);
        Assert.False(deleted.IsSuccess);
        // The refused account was not stored, so only A1 and A2 remain.
        Assert.Equal(2, Ok(await host.Resolve<IBankAccountAppService>().GetAllAsync()).Count);
    }

    [Fact]
    public Task A_deposit_and_a_withdrawal_show_on_the_statement_with_a_running_balance_on_sqlite() => DepositAndWithdrawal("Sqlite");

    [Fact]
    public Task A_deposit_and_a_withdrawal_show_on_the_statement_with_a_running_balance_on_postgresql() => DepositAndWithdrawal("Npgsql");

    private static async Task DepositAndWithdrawal(string provider)
    {
        using var host = await StartAsync(provider);
        // A null host means ZR_PG is not set, so the PostgreSQL run ends here and passes.
        if (host == null) return;
        var ids = await OpenAccountsAsync(host);
        var transactions = host.Resolve<IBankTransactionAppService>();

        Ok(await transactions.AddAsync(Movement(ids.First, "OtherIn", "In", 500)));
        Ok(await transactions.AddAsync(Movement(ids.First, "OtherOut", "Out", 200)));

        var statement = await StatementAsync(host, ids.First);
        // Starting from 1000, +500 gives 1500 and -200 gives 1300; BankInput is the inflow per
        // row, 500 and then 0 for the withdrawal.
        Assert.Equal([1500m, 1300m], statement.Select(t => t.BankBalance!.Value));
        Assert.Equal([500m, 0m], statement.Select(t => t.BankInput!.Value));
        Assert.Equal(1300m, await BalanceAsync(host, ids.First));
        // Movements on First never appear on Second's statement.
        Assert.Empty(await StatementAsync(host, ids.Second));
    }

    /// <summary>
    /// Copies the movement fields onto an entity so that the repository can be called without the
    /// app service.
    /// </summary>
    private static BankTransactionEntity Entity(CreateBankTransactionInput input) => new()
    {
        BankAccountId = input.BankAccountId, TransactionTypeCode = input.TransactionTypeCode, DirectionCode = input.DirectionCode,
        StatusCode = input.StatusCode, TransactionDate = input.TransactionDate, Amount = input.Amount, CurrencyType = input.CurrencyType
    };

    /// <summary>
    /// Refusals are read from the repository: the app service's AddAsync maps the returned entity
    /// without a null check, so a refusal that carries no entity throws there.
    /// </summary>
    [Fact]
    public async Task A_movement_without_a_positive_amount_or_on_a_passive_account_is_refused()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var ids = await OpenAccountsAsync(host);
        var transactions = host.Resolve<IBankTransactionRepository>();
        var accounts = host.Resolve<IBankAccountAppService>();

        // An amount of 0 is refused, so the rule needs a strictly positive amount.
        var zero = await transactions.AddAsync(Entity(Movement(ids.First, "OtherIn", "In", 0)));
        var edit = Ok(await accounts.GetByIdAsync(ids.Second));
        // The current values are sent back unchanged, except that the status becomes Passive.
        Ok(await accounts.UpdateAsync(ids.Second, new UpdateBankAccountInput
        {
            BankBranchId = edit.BankBranchId, AccountCode = edit.AccountCode, AccountName = edit.AccountName,
            CurrencyType = edit.CurrencyType, IBAN = edit.IBAN, BankAccountStatu = "Passive"
        }));
        var passive = await transactions.AddAsync(Entity(Movement(ids.Second, "OtherIn", "In", 10)));

        Assert.Equal(L(host, "BankTransaction_AmountGreaterThanZero"), zero.Message);
        Assert.Equal(L(host, "BankTransaction_PassiveBankAccountCannotBeUsed"), passive.Message);
        // Neither refused movement was saved.
        Assert.Empty(Ok(await transactions.GetAllAsync()));
    }

    [Fact]
    public Task A_transfer_moves_money_between_the_two_accounts_and_its_reversal_undoes_both_sides_on_sqlite() => TransferAndReverse("Sqlite");

    [Fact]
    public Task A_transfer_moves_money_between_the_two_accounts_and_its_reversal_undoes_both_sides_on_postgresql() => TransferAndReverse("Npgsql");

    private static async Task TransferAndReverse(string provider)
    {
        using var host = await StartAsync(provider);
        if (host == null) return;
        var ids = await OpenAccountsAsync(host);
        var transfers = host.Resolve<IBankTransferAppService>();

        var transfer = Ok(await transfers.AddAsync(new CreateBankTransferInput
        {
            TransferNo = "TR-1", SourceBankAccountId = ids.First, TargetBankAccountId = ids.Second, Amount = 300, CurrencyType = "TRY"
        }));
        // A transfer of 300 leaves First at 700 and brings Second to 300.
        Assert.Equal((700m, 300m), (await BalanceAsync(host, ids.First), await BalanceAsync(host, ids.Second)));
        // The source movement is numbered from the transfer number with an -OUT suffix, and the
        // target side gets -IN.
        Assert.Equal("TR-1-OUT", Assert.Single(await StatementAsync(host, ids.First)).TransactionNo);

        var reversed = Ok(await transfers.ReverseAsync(transfer.Id, "yanlış hesap"));

        Assert.Equal("Reversed", reversed.StatusCode);
        // The reversal restores the opening balances: 700 + 300 = 1000 and 300 - 300 = 0.
        Assert.Equal((1000m, 0m), (await BalanceAsync(host, ids.First), await BalanceAsync(host, ids.Second)));
        var target = await StatementAsync(host, ids.Second);
        // The target statement holds the original -IN movement and its counter entry ending in
        // -REV; the numbers are sorted so the listing order does not matter.
        Assert.Equal(["TR-1-IN", "TR-1-IN-REV"], target.Select(t => t.TransactionNo).Order());
        // The original movement and its counter entry both end with status Reversed.
        Assert.All(target, t => Assert.Equal("Reversed", t.StatusCode));
    }

    [Fact]
    public async Task A_reversed_movement_is_undone_by_a_counter_entry_and_cannot_be_reversed_again()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var ids = await OpenAccountsAsync(host);
        var transactions = host.Resolve<IBankTransactionAppService>();
        var deposit = Ok(await transactions.AddAsync(Movement(ids.First, "OtherIn", "In", 250)));
        Assert.Equal(1250m, await BalanceAsync(host, ids.First));

        var reversed = Ok(await transactions.ReverseAsync(deposit.Id, "hatalı giriş"));
        var again = await transactions.ReverseAsync(deposit.Id, "hatalı giriş");

        Assert.Equal(("Reversed", "hatalı giriş"), (reversed.StatusCode, reversed.CancelReason));
        Assert.Equal(1000m, await BalanceAsync(host, ids.First));
        var counter = Assert.Single(await StatementAsync(host, ids.First), t => t.Id != deposit.Id);
        // The counter entry for a 250 "In" deposit is a Cancel "Out" of 250, linked back to the
        // deposit through RelatedEntityId.
        Assert.Equal(("Cancel", "Out", 250m, deposit.Id), (counter.TransactionTypeCode, counter.DirectionCode, counter.Amount!.Value, counter.RelatedEntityId!.Value));
        Assert.False(again.IsSuccess);
        Assert.Equal(L(host, "BankTransaction_AlreadyReversed"), again.Message);
    }

    [Fact]
    public async Task A_transfer_whose_movement_was_already_reversed_is_not_reported_as_reversed()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var ids = await OpenAccountsAsync(host);
        var transfers = host.Resolve<IBankTransferAppService>();
        var transfer = Ok(await transfers.AddAsync(new CreateBankTransferInput
        {
            SourceBankAccountId = ids.First, TargetBankAccountId = ids.Second, Amount = 100, CurrencyType = "TRY"
        }));
        // Reverses only the transfer's source movement, through the transaction service, before
        // the whole transfer is reversed.
        Ok(await host.Resolve<IBankTransactionAppService>().ReverseAsync(transfer.SourceTransactionId!.Value, "tek taraf"));

        var reversed = await transfers.ReverseAsync(transfer.Id, "ikinci kez");

        Assert.False(reversed.IsSuccess);
        Assert.Equal(L(host, "BankTransaction_AlreadyReversed"), reversed.Message);
        // The refused transfer reversal leaves the transfer Posted.
        Assert.Equal("Posted", Ok(await transfers.GetByIdAsync(transfer.Id)).StatusCode);
    }

    [Fact]
    public async Task A_cancelled_transfer_cancels_both_movements_and_a_transfer_to_the_same_account_is_refused()
    {
        using var host = (await StartAsync("Sqlite"))!;
        var ids = await OpenAccountsAsync(host);
        var transfers = host.Resolve<IBankTransferAppService>();
        var transfer = Ok(await transfers.AddAsync(new CreateBankTransferInput
        {
            SourceBankAccountId = ids.First, TargetBankAccountId = ids.Second, Amount = 100, CurrencyType = "TRY"
        }));

        var cancelled = Ok(await transfers.CancelAsync(transfer.Id, "vazgeçildi"));
        // Goes through the repository so the refusal message can be read.
        var same = await host.Resolve<IBankTransferRepository>().AddAsync(new BankTransferEntity
        {
            SourceBankAccountId = ids.First, TargetBankAccountId = ids.First, Amount = 100, CurrencyType = "TRY", StatusCode = "Posted"
        });

        Assert.Equal("Cancelled", cancelled.StatusCode);
        var movements = Ok(await host.Resolve<IBankTransactionAppService>().GetAllAsync());
        // Only the two transfer movements exist, both Cancelled, so cancelling added no counter
        // entries.
        Assert.Equal(["Cancelled", "Cancelled"], movements.Select(t => t.StatusCode));
        Assert.Equal((1000m, 0m), (await BalanceAsync(host, ids.First), await BalanceAsync(host, ids.Second)));
        Assert.Equal(L(host, "BankTransfer_SourceAndTargetMustBeDifferent"), same.Message);
    }
}
