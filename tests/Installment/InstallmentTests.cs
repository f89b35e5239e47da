/*
 * Runs the installment, cash-box and customer modules through their app services and repositories
 * on a migrated host. The tests cover rules and their options, picking the rule that applies to a
 * product, computing and saving a plan's slices, collections and their rollback, overdue marking,
 * and promissory note settings. StartAsync builds and migrates the host. RuleAsync stores one
 * rule, and ThreeRulesAsync stores a general, a brand and a product rule. PlanFromRuleAsync
 * matches a rule for the phone, computes the slices from its option and saves the plan with them.
 * The plan test runs on both providers; the others use SQLite.
 */
using Autofac.Core;
using Obmerio.Core.Extensions;
using Obmerio.Primitives;
using Obmerio.ZalnoRen.Lite.Case.Application;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactions;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Installment.Application;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.PromissoryNotes;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.RuleOptions;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Rules;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Services;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Installment.EntityFrameworkCore.Sqlite;
using Xunit;
using ZalnoRen.Tests.Shared;
using static ZalnoRen.Tests.Shared.Responses;

namespace ZalnoRen.Tests.Installment;

[Collection("HostManager")]
public class InstallmentTests
{
    /// <summary>
    /// Fresh ids used as the product, its group and its brand; rules and matching refer to them by
    /// id only, and as each test gets its own database, sharing them across tests is harmless.
    /// </summary>
    private static readonly Guid Phone = Guid.NewGuid(), Phones = Guid.NewGuid(), Acme = Guid.NewGuid();

    /// <summary>
    /// The installment, cash-box and customer modules on a migrated database; null for PostgreSQL
    /// without ZR_PG. The installment modules come first, so the runtime context factory registered
    /// last is another part's.
    /// </summary>
    private static async Task<ZalnoRenTestHost?> StartAsync(string provider)
    {
        IModule[] modules =
        [
            new InstallmentApplicationModule(), new InstallmentEntityFrameworkCoreModule(),
            new InstallmentEntityFrameworkCoreSqliteModule(), new InstallmentEntityFrameworkCorePostgreSqlModule(),
            new ObmerioPrimitivesModule(), new CaseApplicationModule(), new CaseEntityFrameworkCoreModule(),
            new CaseEntityFrameworkCoreSqliteModule(), new CaseEntityFrameworkCorePostgreSqlModule(),
            new CustomerEntityFrameworkCoreModule(), new CustomerEntityFrameworkCoreSqliteModule(), new CustomerEntityFrameworkCorePostgreSqlModule()
        ];
        // Start returns null for "Npgsql" when ZR_PG is unset; the null is passed on to the test,
        // which then returns.
        var host = ZalnoRenTestHost.Start(provider, modules);
        if (host == null) return null;
        // The context is matched by the end of its name rather than the whole name, so the same
        // check serves both providers.
        Assert.Contains(await host.AssertMigratedAsync(), c => c.EndsWith("InstallmentsDbContext"));
        return host;
    }

    /// <summary>A rule with one active and one inactive option, through the rule screens' services.</summary>
    private static async Task<Guid> RuleAsync(ZalnoRenTestHost host, string name, string scope, int terms, decimal rate,
        Guid? product = null, Guid? group = null, Guid? brand = null, DateTime? from = null, DateTime? to = null)
    {
        // Ok fails the test on an unsuccessful response and otherwise returns its data.
        var rule = Ok(await host.Resolve<IInstallmentRuleAppService>().AddAsync(new CreateInstallmentRuleInput
        {
            RuleName = name, IsActive = true, Scope = scope, ProductId = product, ProductGroupId = group, ProductBrandId = brand, ValidFrom = from, ValidTo = to
        }));
        var options = host.Resolve<IInstallmentRuleOptionAppService>();
        // The active option carries the terms and monthly rate the plan will use.
        Ok(await options.AddAsync(new CreateInstallmentRuleOptionInput { InstallmentRuleId = rule.Id, OptionName = $"{terms} taksit", TermCount = terms, InterestRate = rate, IsActive = true }));
        // An inactive 12-term option is added to every rule; the Assert.Single in
        // PlanFromRuleAsync expects it to be absent from the matched rule.
        Ok(await options.AddAsync(new CreateInstallmentRuleOptionInput { InstallmentRuleId = rule.Id, OptionName = "Eski", TermCount = 12, InterestRate = 9m, IsActive = false }));
        return rule.Id;
    }

    /// <summary>
    /// The plan of a sale of the phone: the rule that applies on the day is picked from the stored
    /// candidates, its active option computes the slices, and the plan and its slices are saved as
    /// the plan screen saves them (plan, then UpsertByPlanIdAsync).
    /// </summary>
    private static async Task<(Guid Plan, Guid Customer, List<InstallmentDto> Slices)> PlanFromRuleAsync(ZalnoRenTestHost host, decimal price, DateTime firstDue, string document)
    {
        // The document number doubles as the customer code, so each plan gets its own customer.
        var customer = Ok(await host.Resolve<ICustomerRepository>().AddAsync(new CustomerEntity { CustomerCode = document, CustomerName = "Ayşe Yılmaz" }));
        // The repository returns the candidate rules for these ids and the current time; the
        // matcher then picks one from them with the same arguments.
        var candidates = Ok(await host.Resolve<IInstallmentRuleRepository>().GetMatchingRulesAsync(Phone, Phones, Acme, DateTime.UtcNow));
        // The null-forgiving operator assumes a rule applies; with ThreeRulesAsync at least the
        // general rule does.
        var rule = InstallmentRuleMatcher.Match(candidates, Phone, Phones, Acme, DateTime.UtcNow)!;
        var option = Assert.Single(rule.InstallmentRuleOptions);
        // Example: with the phone's rule, 1000 over 3 terms at 2.5 gives 358.33, 358.33 and
        // 358.34.
        var slices = InstallmentCalculator.Calculate(price, option.TermCount, option.InterestRate, firstDue);

        // The total is the sum of the slices, so it includes interest: 1075 in the example, not
        // the 1000 price.
        var plan = Ok(await host.Resolve<IInstallmentPlanAppService>().AddAsync(new CreateInstallmentPlanInput
        {
            CustomerId = customer.Id, DocumentNumber = document, SourceType = "SalesInvoice", InstallmentPlanStatus = "Active",
            TotalAmount = slices.Sum(s => s.Amount), InstallmentCount = slices.Count, FirstInstallmentDate = firstDue, InstallmentIntervalMonthCount = 1
        }));
        var installments = host.Resolve<IInstallmentAppService>();
        // Slices are saved after the plan, against its id, each with the document number plus its
        // order number (e.g. TP-1-2).
        Ok(await installments.UpsertByPlanIdAsync(plan.Id, slices.Select(s => new InstallmentDto
        {
            CustomerId = customer.Id, DocumentNumber = $"{document}-{s.OrderNumber}", OrderNumber = s.OrderNumber, DueDate = s.DueDate,
            Amount = s.Amount, InstallmentStatus = s.InstallmentStatus
        })));
        // The slices are read back so callers get their stored ids for payments.
        return (plan.Id, customer.Id, Ok(await installments.GetByPlanIdAsync(plan.Id)));
    }

    private static async Task ThreeRulesAsync(ZalnoRenTestHost host)
    {
        // The three rules from least to most specific; for the phone the product rule (3 terms at
        // 2.5) is the one that applies.
        await RuleAsync(host, "Genel", "All", 6, 0m);
        await RuleAsync(host, "Acme", "ProductBrand", 4, 1m, brand: Acme);
        await RuleAsync(host, "Telefon", "Product", 3, 2.5m, product: Phone);
    }

    [Fact]
    public Task A_three_installment_plan_is_made_from_the_product_rule_on_sqlite() => PlanJob("Sqlite");

    [Fact]
    public Task A_three_installment_plan_is_made_from_the_product_rule_on_postgresql() => PlanJob("Npgsql");

    private static async Task PlanJob(string provider)
    {
        // The host is null on PostgreSQL without ZR_PG, and the test then returns as passed.
        using var host = await StartAsync(provider);
        if (host == null) return;
        await ThreeRulesAsync(host);
        // The first due date is a 31st, which tests how later due dates fall in shorter months.
        var first = new DateTime(2025, 1, 31);

        var (planId, customerId, slices) = await PlanFromRuleAsync(host, 1000m, first, "TP-1");

        // 1000 at 2.5% a month over 3 months is 1075.00: two slices of 358.33, the cent left over on the last.
        Assert.Equal([358.33m, 358.33m, 358.34m], slices.Select(s => s.Amount));
        // Later dates keep the first date's day where the month has it and otherwise take the
        // month's last day: the 31st, then the 28th, then the 31st again.
        Assert.Equal([first, new DateTime(2025, 2, 28), new DateTime(2025, 3, 31)], slices.Select(s => s.DueDate.Date));
        Assert.All(slices, s => Assert.Equal((customerId, "Pending_NotDue"), (s.CustomerId, s.InstallmentStatus)));
        var listed = Assert.Single(Ok(await host.Resolve<IInstallmentPlanAppService>().GetDetailListAsync()));
        // Nothing is paid yet, so the remaining amount equals the 1075 total.
        Assert.Equal((planId, "Ayşe Yılmaz", 1075m, 1075m), (listed.Id, listed.CustomerName, listed.TotalAmount, listed.RemainingAmount));
    }

    [Fact]
    public async Task Rules_are_matched_product_then_group_then_brand_then_all_within_their_dates()
    {
        // On SQLite StartAsync never returns null, so the null-forgiving operator is safe here.
        using var host = (await StartAsync("Sqlite"))!;
        // Today is passed to both the repository and the matcher, and the product rule ended
        // yesterday.
        var today = DateTime.Today;
        await RuleAsync(host, "Genel", "All", 6, 0m);
        await RuleAsync(host, "Acme", "ProductBrand", 4, 1m, brand: Acme);
        await RuleAsync(host, "Telefonlar", "ProductGroup", 5, 1.5m, group: Phones);
        await RuleAsync(host, "Kampanya bitti", "Product", 2, 0m, product: Phone, to: today.AddDays(-1));
        var rules = host.Resolve<IInstallmentRuleRepository>();

        async Task<string?> MatchAsync(Guid product, Guid? group, Guid? brand) =>
            InstallmentRuleMatcher.Match(Ok(await rules.GetMatchingRulesAsync(product, group, brand, today)), product, group, brand, today)?.RuleName;

        // The expired product rule is left out; the group wins over the brand, and with no group or
        // brand given the rule for all products applies.
        Assert.Equal("Telefonlar", await MatchAsync(Phone, Phones, Acme));
        // Without a group, the brand rule wins over the general rule.
        Assert.Equal("Acme", await MatchAsync(Phone, null, Acme));
        // With neither a group nor a brand, only the rule for all products applies.
        Assert.Equal("Genel", await MatchAsync(Phone, null, null));
        // The app service lists every candidate, most specific first.
        var listed = Ok(await host.Resolve<IInstallmentRuleAppService>().GetMatchingRulesAsync(Phone, Phones, Acme, today));
        // The expired product rule is not listed, and the rest come group, then brand, then all.
        Assert.Equal(["Telefonlar", "Acme", "Genel"], listed.Select(r => r.RuleName));
    }

    [Fact]
    public void Installments_add_up_to_the_total_with_simple_compound_or_no_interest()
    {
        var start = new DateTime(2025, 5, 15);
        // Compound example: 1000 at 10 over two terms gives 1000 × 1.1 × 1.1 = 1210, two slices of
        // 605.
        Assert.Equal([605m, 605m], InstallmentCalculator.Calculate(1000m, 2, 10m, start, Obmerio.ZalnoRen.Lite.Installment.Domain.Enums.InterestType.Compound).Select(i => i.Amount));
        // 200 / 3 rounds up to 66.67, so the last slice gives the cent back.
        Assert.Equal([66.67m, 66.67m, 66.66m], InstallmentCalculator.Calculate(200m, 3, 0m, start).Select(i => i.Amount));
        // Zero terms is rejected with an exception instead of dividing by zero.
        Assert.Throws<ArgumentOutOfRangeException>(() => InstallmentCalculator.Calculate(100m, 0, 1m, start));
    }

    [Fact]
    public async Task A_cash_collection_pays_one_installment_and_deleting_it_rolls_the_payment_back()
    {
        using var host = (await StartAsync("Sqlite"))!;
        await ThreeRulesAsync(host);
        // The first slice falls due a month from today, so no slice is overdue during the test.
        var (planId, customerId, slices) = await PlanFromRuleAsync(host, 1000m, DateTime.Today.AddMonths(1), "TP-2");
        var installments = host.Resolve<IInstallmentAppService>();
        var cash = host.Resolve<ICaseTransactionAppService>();

        // As the payment screen saves: the collection goes into the cash box, then onto the installment.
        var box = Ok(await host.Resolve<ICaseDefinitionAppService>().AddAsync(new CreateCaseDefinitionInput { Code = "K1", CaseName = "Merkez Kasa", IsActive = true }));
        // Debt carries the collected amount and Receivable is zero; the cash entry's id links it
        // to the slice below.
        var collection = Ok(await cash.AddAsync(new CreateCaseTransactionInput
        {
            TransactionType = "Collection", TransactionDate = DateTime.Today, CaseDefinitionId = box.Id, CustomerId = customerId,
            DocumentNumber = "TP-2-1", Amount = 358.33m, Debt = 358.33m, Receivable = 0m
        }));
        // The pair gives a slice id and the amount taken for it; the whole first slice is paid.
        Assert.True(Ok(await installments.RecordCollectionByCaseTransactionAsync(collection.Id, [(slices[0].Id, 358.33m)])));

        var afterPayment = Ok(await installments.GetByPlanIdAsync(planId));
        // Only the first slice changes; the others keep their not-due status.
        Assert.Equal(["Paid", "Pending_NotDue", "Pending_NotDue"], afterPayment.Select(i => i.InstallmentStatus));
        Assert.Equal([(slices[0].Id, 358.33m)], Ok(await installments.GetCollectionsByCaseTransactionIdAsync(collection.Id)));
        // The cash part's delete finds the link through the installment part's link store.
        Assert.Single(Ok(await host.Resolve<IInstallmentCaseTransactionRepository>().GetListAsync(l => l.CaseTransactionId == collection.Id)));
        // The plan stays active while unpaid slices remain.
        Assert.Equal("Active", Ok(await host.Resolve<IInstallmentPlanAppService>().ReadByIdAsync(planId)).InstallmentPlanStatus);

        // As the cash list deletes it: the payment is rolled back, then the entry and its links go.
        Assert.True(Ok(await installments.RollbackPaymentByCaseTransactionIdAsync(collection.Id)));
        // The payment is rolled back before the cash entry is deleted with its details, in the
        // cash list's order.
        Assert.True(Ok(await cash.DeleteWithDetailsAsync(Ok(await cash.GetByIdAsync(collection.Id)))));
        var afterDelete = Ok(await installments.GetByPlanIdAsync(planId));
        // The rollback sets the slice's paid amount back to zero and restores its not-due status.
        Assert.Equal((0m, "Pending_NotDue"), (afterDelete[0].PaidAmount, afterDelete[0].InstallmentStatus));
        // No collection links remain for the deleted entry.
        Assert.Empty(Ok(await installments.GetCollectionsByCaseTransactionIdAsync(collection.Id)));
    }

    [Fact]
    public async Task Paying_every_installment_closes_the_plan_and_a_rollback_reopens_it()
    {
        using var host = (await StartAsync("Sqlite"))!;
        await ThreeRulesAsync(host);
        var (planId, _, slices) = await PlanFromRuleAsync(host, 1000m, DateTime.Today, "TP-3");
        var installments = host.Resolve<IInstallmentAppService>();
        var plans = host.Resolve<IInstallmentPlanAppService>();
        // An id with no cash entry behind it; the collection and its rollback are keyed by this id
        // alone.
        var transaction = Guid.NewGuid();

        // A part payment leaves the slice partly paid; the rest of the plan in one collection closes it.
        Assert.Equal("Pending_PartiallyPaid", Ok(await installments.RecordPaymentAsync(slices[0].Id, 100m)).InstallmentStatus);
        // 100 already paid plus 258.33 completes the first slice's 358.33; the other two are paid
        // in full, so this one collection carries 975 of the 1075.
        Assert.True(Ok(await installments.RecordCollectionByCaseTransactionAsync(transaction,
            [(slices[0].Id, 258.33m), (slices[1].Id, 358.33m), (slices[2].Id, 358.34m)])));
        // With every slice paid the plan is closed.
        Assert.Equal("Closed", Ok(await plans.ReadByIdAsync(planId)).InstallmentPlanStatus);

        Assert.True(Ok(await installments.RollbackPaymentByCaseTransactionIdAsync(transaction)));
        // Undoing the collection leaves slices unpaid, so the plan is active again.
        Assert.Equal("Active", Ok(await plans.ReadByIdAsync(planId)).InstallmentPlanStatus);
        // Only this collection's amounts are undone; the earlier direct payment of 100 stays on
        // the first slice.
        Assert.Equal([100m, 0m, 0m], Ok(await installments.GetByPlanIdAsync(planId)).Select(i => i.PaidAmount));
    }

    [Fact]
    public async Task The_main_windows_overdue_marking_marks_a_past_due_installment_and_not_a_paid_one()
    {
        using var host = (await StartAsync("Sqlite"))!;
        await ThreeRulesAsync(host);
        // Due two months ago, a month ago and today.
        var (planId, _, slices) = await PlanFromRuleAsync(host, 1000m, DateTime.Today.AddMonths(-2), "TP-4");
        var installments = host.Resolve<IInstallmentAppService>();
        // The slice due two months ago is paid in full, so it is not overdue.
        Ok(await installments.RecordPaymentAsync(slices[0].Id, slices[0].Amount));

        // As MainViewModel does on start.
        var marked = Ok(await host.Resolve<IInstallmentRepository>().MarkOverdueInstallmentsAsync(DateTime.Today));

        // Only the unpaid slice due a month ago is marked; the paid one is skipped and the one due
        // today is not yet past due.
        Assert.Equal(1, marked);
        // Statuses come back in order: paid, past due, not due.
        Assert.Equal(["Paid", "Pending_PastDue", "Pending_NotDue"], Ok(await installments.GetByPlanIdAsync(planId)).Select(i => i.InstallmentStatus));
    }

    [Fact]
    public async Task Promissory_note_parameters_are_kept_one_per_plan_and_go_with_the_plan()
    {
        using var host = (await StartAsync("Sqlite"))!;
        await ThreeRulesAsync(host);
        var (planId, _, _) = await PlanFromRuleAsync(host, 1000m, DateTime.Today, "TP-5");
        var notes = host.Resolve<IInstallmentPromissoryNoteParametersAppService>();
        // Builds one settings input for the plan; only the guarantor's name varies between calls.
        CreateInstallmentPromissoryNoteParametersInput Note(string guarantor) => new()
        {
            InstallmentPlanId = planId, SelectedPrintMethod = "SequentialPromissoryNote", SelectedAmountAgreementType = "malen",
            SelectedPromissoryNoteSuffix = "in", SelectedAcceptanceSuffix = "m", SelectedCentsPayableSuffix = "m",
            SelectedOrderOfPaymentSuffix = "m", GuarantorFullName = guarantor, CreditorName = "Obmerio Ltd.", IssuePlace = "İzmir"
        };

        // The plan screen keeps the print settings of its notes; the notes are printed from them
        // and the plan's slices, one note per slice.
        Ok(await notes.AddAsync(Note("Mehmet Kaya")));
        // The plan's single settings record is read back by the plan's id.
        var stored = Ok(await notes.GetByPlanIdAsync(planId));
        Assert.Equal(("SequentialPromissoryNote", "Mehmet Kaya", "İzmir"), (stored.SelectedPrintMethod, stored.GuarantorFullName, stored.IssuePlace));
        // One note is printed per slice, and this plan has three.
        Assert.Equal(3, Ok(await host.Resolve<IInstallmentAppService>().GetByPlanIdAsync(planId)).Count);
        // A second set for the same plan is refused by the store.
        var second = Note("İkinci").ModelToEntity(new InstallmentPromissoryNoteParametersEntity());
        // A second settings record for the same plan is refused at the repository, whose add
        // reports failure instead of throwing.
        Assert.False((await host.Resolve<IInstallmentPromissoryNoteParametersRepository>().AddAsync(second)).IsSuccess);

        // Deleting the plan takes its slices and note settings with it.
        Assert.True(Ok(await host.Resolve<IInstallmentPlanAppService>().DeleteAsync(planId)));
        // After the plan's deletion no settings record remains, so Data is null.
        Assert.Null((await notes.GetByPlanIdAsync(planId)).Data);
        // The plan's slices were deleted with it.
        Assert.Empty(Ok(await host.Resolve<IInstallmentAppService>().GetByPlanIdAsync(planId)));
    }
}
