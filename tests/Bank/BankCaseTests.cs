/*
 * Tests how a bank movement that names a cash box is mirrored in the cash-box ledger, on a SQLite
 * host that adds the Case and Customer EF Core modules to the bank ones. The deposit's link is
 * followed to the case transaction it wrote. The reversal is then checked from both ledgers: the
 * box nets to zero, and the counter bank entry points at the new case entry.
 */
using System.Reflection;
using Autofac;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transactions;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Xunit;
using ZalnoRen.Tests.Shared;
using static ZalnoRen.Tests.Bank.BankTests;
using static ZalnoRen.Tests.Shared.Responses;

namespace ZalnoRen.Tests.Bank;

[Collection("HostManager")]
public class BankCaseTests
{
    /// <summary>
    /// The instalment links a cash-box transaction looks up belong to the Installment part, not loaded here.
    /// </summary>
    private sealed class InstallmentLinks : Autofac.Module
    {
        /// <summary>
        /// Registers a DispatchProxy built on NoInstallmentLinks as the instalment-link repository,
        /// so it resolves without the Installment data modules; every call on the interface is
        /// routed to that proxy's Invoke.
        /// </summary>
        protected override void Load(ContainerBuilder builder) =>
            builder.Register(_ => DispatchProxy.Create<IInstallmentCaseTransactionRepository, NoInstallmentLinks>());
    }

    [Fact]
    public async Task A_cash_deposit_writes_its_cash_box_payment_and_its_reversal_books_the_counter_entry_on_both_sides()
    {
        using var host = (await StartAsync("Sqlite",
            new CaseEntityFrameworkCoreModule(), new CaseEntityFrameworkCoreSqliteModule(),
            new CustomerEntityFrameworkCoreModule(), new CustomerEntityFrameworkCoreSqliteModule(), new InstallmentLinks()))!;
        var ids = await OpenAccountsAsync(host);
        var box = Ok(await host.Resolve<ICaseDefinitionRepository>().AddAsync(new CaseDefinitionEntity { Code = "K1", CaseName = "Merkez Kasa", IsActive = true }));
        var transactions = host.Resolve<IBankTransactionAppService>();
        var input = Movement(ids.First, "CashDeposit", "In", 400);
        // The box id is the input under test; the assertions below expect the deposit to link to a
        // case transaction on this box.
        input.CashAccountId = box.Id;

        var deposit = Ok(await transactions.AddAsync(input));
        var stored = Ok(await transactions.GetByIdAsync(deposit.Id));
        var cases = host.Resolve<ICaseTransactionRepository>();
        var payment = Ok(await cases.GetByIdAsync(stored.RelatedEntityId!.Value));

        Assert.Equal("CaseTransactionEntity", stored.RelatedEntityType);
        // A 400 bank deposit appears on the box as a Payment with receivable 400 and debt 0, and
        // its receipt id is "Banka" followed by the bank movement id.
        Assert.Equal(("Payment", box.Id, 0m, 400m, $"Banka{deposit.Id}"),
            (payment.TransactionType, payment.CaseDefinitionId!.Value, payment.Debt!.Value, payment.Receivable!.Value, payment.ReceiptId));

        Ok(await transactions.ReverseAsync(deposit.Id, "kasaya iade"));

        var boxEntries = Ok(await cases.GetListAsync(c => c.CaseDefinitionId == box.Id));
        var collection = Assert.Single(boxEntries, c => c.Id != payment.Id);
        Assert.Equal(("Collection", 400m, 0m, "kasaya iade"), (collection.TransactionType, collection.Debt!.Value, collection.Receivable!.Value, collection.Remark));
        // Debt minus receivable over both entries is (0 - 400) + (400 - 0) = 0, so the box is back
        // where it started.
        Assert.Equal(0m, boxEntries.Sum(c => c.Debt!.Value - c.Receivable!.Value));
        // Besides the deposit, exactly one bank movement exists, the counter entry, and it links
        // to the Collection rather than to the Payment.
        var counter = Assert.Single(Ok(await transactions.GetAllAsync()), t => t.Id != deposit.Id);
        Assert.Equal(("CaseTransactionEntity", collection.Id), (counter.RelatedEntityType, counter.RelatedEntityId!.Value));
    }
}
