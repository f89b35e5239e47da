/*
 * Builds the analysis and report rows for sales, purchases, stock, cash cases, bank accounts and
 * installments, returning each as a ServiceResponse that wraps a list. Some reports hand a script
 * from the resolved SQL scripts service to ExecuteSql and return its response unchanged. The
 * others load entities through repositories resolved from HostManager, filter them by date in
 * memory or through a predicate, then group, total and sort them with LINQ. Date bounds are
 * handled the same way throughout: the start is inclusive, the end is exclusive, and both are cut
 * to their date part. Every multi-step method stops at the first failed load and returns an empty
 * list in place of the report.
 */
using System.Linq.Expressions;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Analyzes.EntityFrameworkCore.Repositories
{
    /// <summary>
    /// Repository that builds report models. It gets its database context from the generic data
    /// service base, and each method resolves any other repositories it needs at call time.
    /// </summary>
    public class EfAnalyzesRepository : GenericDataServiceBase, Domain.Repositories.IAnalyzesRepository
    {
        /// <summary>
        /// The scripts service is resolved again from the host on every access, so each report asks
        /// for it at the moment it runs.
        /// </summary>
        private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();
        private static readonly string[] SalesReceiptTypes = ["SalesInvoice", "TemporarySalesInvoice"];

        public EfAnalyzesRepository()
        {
            // The factory is resolved once, here. The lambda captures it, so each context the base
            // class asks for comes from this one factory instance.
            var contextFactory = HostManager.GetRequiredService<IGenericDbContextFactory>();
            SetContextFactory(() => contextFactory.CreateDbContext());
        }

        /// <summary>
        /// The date range is passed straight to the script builder. The response from ExecuteSql,
        /// success or failure, is returned as it is.
        /// </summary>
        public async Task<ServiceResponse<List<ProductGroupTotals>>> GetProductGroupTotalsAsync(DateTime? startDate, DateTime? endDate)
        {
            return await ExecuteSql<ProductGroupTotals>(SqlScripts.ProductGroupTotalsQuery(startDate, endDate));
        }

        /// <summary>
        /// Works like the product group totals method but uses the business-amount script, and it
        /// also passes the range to the script unchanged.
        /// </summary>
        public async Task<ServiceResponse<List<ProductGroupBusinessAmountTotals>>> GetProductGroupBusinessAmountTotalsAsync(
            DateTime? startDate, DateTime? endDate)
        {
            return await ExecuteSql<ProductGroupBusinessAmountTotals>(SqlScripts.ProductGroupBusinessAmountTotalsQuery(startDate, endDate));
        }

        /// <summary>
        /// Brand-level counterpart of the group business-amount totals, built by its own script
        /// from the same range.
        /// </summary>
        public async Task<ServiceResponse<List<ProductBrandBusinessAmountTotals>>> GetProductBrandBusinessAmountTotalsAsync(
            DateTime? startDate, DateTime? endDate)
        {
            return await ExecuteSql<ProductBrandBusinessAmountTotals>(SqlScripts.ProductBrandBusinessAmountTotalsQuery(startDate, endDate));
        }

        /// <summary>
        /// Brand totals come straight from the SQL script, with no processing in memory.
        /// </summary>
        public async Task<ServiceResponse<List<ProductBrandTotals>>> GetProductBrandTotalsAsync(DateTime? startDate, DateTime? endDate)
        {
            return await ExecuteSql<ProductBrandTotals>(SqlScripts.ProductBrandTotalsQuery(startDate, endDate));
        }

        /// <summary>
        /// Per-product totals are built the same way as the group and brand totals.
        /// </summary>
        public async Task<ServiceResponse<List<ProductTotals>>> GetProductTotalsAsync(DateTime? startDate, DateTime? endDate)
        {
            return await ExecuteSql<ProductTotals>(SqlScripts.ProductTotalsQuery(startDate, endDate));
        }

        /// <summary>
        /// Unlike the other SQL-based reports, the sales report script takes no dates, so every row
        /// is loaded and the range is applied afterwards in memory.
        /// </summary>
        public async Task<ServiceResponse<List<SalesReportAnalysis>>> GetSalesReportAnalysisAsync(DateTime? startDate, DateTime? endDate)
        {
            var items = await ExecuteSql<SalesReportAnalysisSource>(SqlScripts.SalesReportQuery);

            // On failure, the failed response is combined with an empty list, so the caller always
            // gets a non-null list with the failed response's outcome.
            if (!items.TryEnsureSuccess(out var source))
            {
                return ServiceResponseBuilder.FromResult(items, new List<SalesReportAnalysis>());
            }

            // Only the date part of the start is kept, so a start with a time of day still
            // includes the whole first day.
            var start = startDate?.Date;
            // The end date is exclusive, as the screens' date ranges give it (a day runs to the
            // next midnight); its time is dropped.
            var endExclusive = endDate?.Date;
            // The query stays a lazy enumerable, so the filters added below are only evaluated
            // when ToList runs.
            var query = source.AsEnumerable();

            // Each bound is applied only if it was given, so a missing start or end leaves that
            // side open.
            if (start.HasValue) query = query.Where(w => w.TransactionDate >= start.Value);
            if (endExclusive.HasValue) query = query.Where(w => w.TransactionDate < endExclusive.Value);

            // Rows are sorted by product name and then by date. The source's Cost and Balance
            // columns become CostAmount and ProfitAmount in the report model.
            return ServiceResponseBuilder.FromResult(query
                .OrderBy(o => o.ProductName)
                .ThenBy(o => o.TransactionDate)
                .Select(item => new SalesReportAnalysis
                {
                    Id = item.Id,
                    ProductId = item.ProductId,
                    ProductName = item.ProductName,
                    ShortName = item.ShortName,
                    BuyPrice = item.BuyPrice,
                    UnitPrice = item.UnitPrice,
                    UnitType = item.UnitType,
                    Quantity = item.Quantity,
                    Total = item.Total,
                    CostAmount = item.Cost,
                    ProfitAmount = item.Balance,
                    UserName = item.UserName,
                    CustomerId = item.CustomerId,
                    CustomerName = item.CustomerName,
                    ProductGroupId = item.ProductGroupId,
                    ProductGroupName = item.ProductGroupName,
                    Remark = item.Remark,
                    TransactionDate = item.TransactionDate
                })
                .ToList());
        }

        /// <summary>
        /// Mirrors the sales report but uses the purchase script. Rows are read into the same
        /// source model, so they go through the same in-memory filter, sort and mapping.
        /// </summary>
        public async Task<ServiceResponse<List<PurchaseReportAnalysis>>> GetPurchaseReportAnalysisAsync(DateTime? startDate, DateTime? endDate)
        {
            var items = await ExecuteSql<SalesReportAnalysisSource>(SqlScripts.PurchaseReportQuery);

            // A failed load returns an empty purchase list carrying the failed response, as the
            // sales report does.
            if (!items.TryEnsureSuccess(out var source))
            {
                return ServiceResponseBuilder.FromResult(items, new List<PurchaseReportAnalysis>());
            }

            // The bounds are cut to whole days. For example, an end on the 10th keeps rows up to,
            // but not including, the 10th at midnight.
            var start = startDate?.Date;
            var endExclusive = endDate?.Date;
            var query = source.AsEnumerable();

            if (start.HasValue) query = query.Where(w => w.TransactionDate >= start.Value);
            if (endExclusive.HasValue) query = query.Where(w => w.TransactionDate < endExclusive.Value);

            // Sorted by product name and then by date. The field mapping is the same as in the
            // sales report, including Cost to CostAmount and Balance to ProfitAmount.
            return ServiceResponseBuilder.FromResult(query
                .OrderBy(o => o.ProductName)
                .ThenBy(o => o.TransactionDate)
                .Select(item => new PurchaseReportAnalysis
                {
                    Id = item.Id,
                    ProductId = item.ProductId,
                    ProductName = item.ProductName,
                    ShortName = item.ShortName,
                    BuyPrice = item.BuyPrice,
                    UnitPrice = item.UnitPrice,
                    UnitType = item.UnitType,
                    Quantity = item.Quantity,
                    Total = item.Total,
                    CostAmount = item.Cost,
                    ProfitAmount = item.Balance,
                    UserName = item.UserName,
                    CustomerId = item.CustomerId,
                    CustomerName = item.CustomerName,
                    ProductGroupId = item.ProductGroupId,
                    ProductGroupName = item.ProductGroupName,
                    Remark = item.Remark,
                    TransactionDate = item.TransactionDate
                })
                .ToList());
        }

        /// <summary>
        /// Customer totals come from the SQL script, with the range passed through unchanged.
        /// </summary>
        public async Task<ServiceResponse<List<CustomerTotals>>> GetCustomerTotalsAsync(DateTime? startDate, DateTime? endDate)
        {
            return await ExecuteSql<CustomerTotals>(SqlScripts.CustomerTotalsQuery(startDate, endDate));
        }

        /// <summary>
        /// Totals debt and receivable for each case transaction type. Without a start date the
        /// whole table is read through GetAllAsync; otherwise the repository filters by the range.
        /// </summary>
        public async Task<ServiceResponse<List<CaseTransactionTypeTotals>>> GetCaseTransactionTypeTotalsAsync(DateTime? startDate, DateTime? endDate)
        {
            var repository = HostManager.GetRequiredService<ICaseTransactionRepository>();
            // Starts as an empty list so the grouping below has a source even if TryGetData sets
            // nothing.
            var items = new List<Case.Domain.Entities.CaseTransactionEntity>();

            if (!startDate.HasValue)
            {
                var allItems = await repository.GetAllAsync();
                // On failure, an empty list is returned with a false flag and an empty message, so
                // the repository's own failure details are not passed on.
                if (!allItems.IsSuccess)
                {
                    return ServiceResponseBuilder.FromResult(new List<CaseTransactionTypeTotals>(), false, "");
                }
                allItems.TryGetData(out items);
            }
            else
            {
                // The end bound is nullable here, so a start with no end reads every transaction
                // from the start day onward.
                var start = startDate?.Date;
                var endExclusive = endDate?.Date;
                // The predicate checks each captured bound for null, so one expression covers both
                // a start-only range and a full range.
                var rangedItems = await repository.GetListAsync(w =>
                    (!start.HasValue || w.TransactionDate >= start.Value) &&
                    (!endExclusive.HasValue || w.TransactionDate < endExclusive.Value));

                if (!rangedItems.IsSuccess)
                {
                    return ServiceResponseBuilder.FromResult(new List<CaseTransactionTypeTotals>(), false, "");
                }
                rangedItems.TryGetData(out items);
            }

            // Each distinct TransactionType gives one row. With no transactions the result is an
            // empty list.
            return ServiceResponseBuilder.FromResult(items
                .GroupBy(g => g.TransactionType)
                .Select(g => new CaseTransactionTypeTotals
                {
                    TransactionType = g.Key,
                    TotalDebt = g.Sum(s => s.Debt),
                    TotalReceivable = g.Sum(s => s.Receivable)
                })
                .ToList());
        }

        /// <summary>
        /// Totals stock transactions by receipt type and payment type. It uses the same start-date
        /// switch as the case totals: all rows without a start, a ranged query with one.
        /// </summary>
        public async Task<ServiceResponse<List<BusinessTotals>>> GetBusinessTotalsAsync(DateTime? startDate, DateTime? endDate)
        {
            var repository = HostManager.GetRequiredService<IStockTransactionRepository>();
            var items = new List<StockTransactionEntity>();

            if (!startDate.HasValue)
            {
                var allItems = await repository.GetAllAsync();
                if (!allItems.IsSuccess)
                {
                    // On failure the repository response is dropped, and an empty list is returned
                    // with a false flag and an empty message.
                    return ServiceResponseBuilder.FromResult(new List<BusinessTotals>(), false, "");
                }
                allItems.TryGetData(out items);
            }
            else
            {
                var start = startDate?.Date;
                var endExclusive = endDate?.Date;
                // Both bounds are day-truncated, with the end exclusive, like every other range in
                // this class.
                var rangedItems = await repository.GetListAsync(w =>
                    (!start.HasValue || w.TransactionDate >= start.Value) &&
                    (!endExclusive.HasValue || w.TransactionDate < endExclusive.Value));

                if (!rangedItems.IsSuccess)
                {
                    return ServiceResponseBuilder.FromResult(new List<BusinessTotals>(), false, "");
                }
                rangedItems.TryGetData(out items);
            }

            // The anonymous key groups on the pair, so each receipt type and payment type
            // combination gives one row. Sum skips null GrandTotal values.
            return ServiceResponseBuilder.FromResult(items
                .GroupBy(g => new { g.ReceiptType, g.PaymentType })
                .Select(g => new BusinessTotals
                {
                    ReceiptType = g.Key.ReceiptType,
                    PaymentType = g.Key.PaymentType,
                    Total = g.Sum(s => s.GrandTotal)
                })
                .ToList());
        }

        /// <summary>
        /// Gives one balance row per bank account. The closing balance is the opening balance plus
        /// posted inflows minus posted outflows within the range.
        /// </summary>
        public async Task<ServiceResponse<List<BankAccountBalanceReport>>> GetBankAccountBalanceReportAsync(DateTime? startDate, DateTime? endDate)
        {
            var bankAccountRepository = HostManager.GetRequiredService<IBankAccountRepository>();
            var accountsResult = await bankAccountRepository.GetAllAsync();
            // Accounts are loaded first. If they fail, the transactions are never read.
            if (!accountsResult.TryGetData(out var accounts))
            {
                return ServiceResponseBuilder.FromResult(accountsResult, new List<BankAccountBalanceReport>());
            }

            var transactionsResult = await GetBankTransactionsAsync(startDate, endDate);
            if (!transactionsResult.TryGetData(out var transactions))
            {
                return ServiceResponseBuilder.FromResult(transactionsResult, new List<BankAccountBalanceReport>());
            }
            // Only posted transactions that have an account are counted. Null amounts count as
            // zero, and any direction other than In or Out adds to neither side.
            var transactionGroups = transactions
                .Where(w => w.StatusCode == "Posted" && w.BankAccountId.HasValue)
                .GroupBy(g => g.BankAccountId!.Value)
                .ToDictionary(g => g.Key, g => new
                {
                    Input = g.Where(w => w.DirectionCode == "In").Sum(s => s.Amount ?? 0),
                    Output = g.Where(w => w.DirectionCode == "Out").Sum(s => s.Amount ?? 0)
                });

            // Every account gets a row, even one with no transactions in the range, because the
            // loop runs over the accounts and not over the groups.
            return ServiceResponseBuilder.FromResult(accounts
                .OrderBy(o => o.AccountCode)
                .ThenBy(o => o.AccountName)
                .Select(account =>
                {
                    // If no group exists for the account, flows stays null and both period amounts
                    // fall back to zero below.
                    transactionGroups.TryGetValue(account.Id, out var flows);
                    var opening = account.OpeningBalance ?? 0;
                    var input = flows?.Input ?? 0;
                    var output = flows?.Output ?? 0;

                    // For example, an opening balance of 1000 with 250 posted in and 100 posted
                    // out gives a closing balance of 1150.
                    return new BankAccountBalanceReport
                    {
                        Id = account.Id,
                        AccountCode = account.AccountCode,
                        AccountName = account.AccountName,
                        AccountTypeCode = account.AccountTypeCode,
                        CurrencyType = account.CurrencyType,
                        IBAN = account.IBAN,
                        AccountNo = account.AccountNo,
                        OpeningBalance = opening,
                        PeriodInput = input,
                        PeriodOutput = output,
                        ClosingBalance = opening + input - output
                    };
                })
                .ToList());
        }

        /// <summary>
        /// Lists every bank transaction in the range with a running balance per account. Each
        /// account's balance starts from the account's opening balance.
        /// </summary>
        public async Task<ServiceResponse<List<BankTransactionReport>>> GetBankTransactionReportAsync(DateTime? startDate, DateTime? endDate)
        {
            var transactionsResult = await GetBankTransactionsAsync(startDate, endDate);
            if (!transactionsResult.TryGetData(out var transactions))
            {
                return ServiceResponseBuilder.FromResult(transactionsResult, new List<BankTransactionReport>());
            }

            var bankAccountRepository = HostManager.GetRequiredService<IBankAccountRepository>();
            var bankAccountsResult = await bankAccountRepository.GetAllAsync();
            if (!bankAccountsResult.TryGetData(out var bankAccounts))
            {
                return ServiceResponseBuilder.FromResult(bankAccountsResult, new List<BankTransactionReport>());
            }

            // ToDictionary throws if two accounts share an Id, so account Ids are expected to be
            // unique.
            var accountMap = bankAccounts.ToDictionary(k => k.Id, v => v);
            var accountBalanceMap = bankAccounts.ToDictionary(k => k.Id, v => v.OpeningBalance ?? 0);
            var rows = new List<BankTransactionReport>();

            // The sort comes before GroupBy. LINQ to Objects GroupBy keeps the source order inside
            // each group, so each account's transactions are walked by date and then by Id.
            // Transactions with no account form one group of their own.
            foreach (var accountGroup in transactions
                         .OrderBy(o => o.TransactionDate)
                         .ThenBy(o => o.Id)
                         .GroupBy(g => g.BankAccountId))
            {
                // An account that is missing from the map, or the group with no account, starts
                // from zero.
                var runningBalance = accountGroup.Key.HasValue && accountBalanceMap.TryGetValue(accountGroup.Key.Value, out var openingBalance)
                    ? openingBalance
                    : 0;

                foreach (var transaction in accountGroup)
                {
                    // Rows that are not posted are still listed, but they add nothing to input or
                    // output, so they repeat the current running balance.
                    var posted = transaction.StatusCode == "Posted";
                    var input = posted && transaction.DirectionCode == "In" ? transaction.Amount ?? 0 : 0;
                    var output = posted && transaction.DirectionCode == "Out" ? transaction.Amount ?? 0 : 0;

                    // For example, from an opening balance of 500, a posted In of 200 and then a
                    // posted Out of 50 give balances of 700 and then 650.
                    runningBalance += input - output;
                    var account = transaction.BankAccountId.HasValue && accountMap.TryGetValue(transaction.BankAccountId.Value, out var bankAccount)
                        ? bankAccount
                        : null;

                    // Only a posted outgoing amount is shown negated. For all other rows the raw
                    // amount is kept, and it can be null.
                    rows.Add(new BankTransactionReport
                    {
                        Id = transaction.Id,
                        BankAccountId = transaction.BankAccountId,
                        AccountCode = account?.AccountCode,
                        AccountName = account?.AccountName,
                        TransactionNo = transaction.TransactionNo,
                        TransactionTypeCode = transaction.TransactionTypeCode,
                        DirectionCode = transaction.DirectionCode,
                        StatusCode = transaction.StatusCode,
                        TransactionDate = transaction.TransactionDate,
                        ValueDate = transaction.ValueDate,
                        Amount = posted && transaction.DirectionCode == "Out"
                            ? -(transaction.Amount ?? 0)
                            : transaction.Amount,
                        CurrencyType = transaction.CurrencyType,
                        BankInput = input,
                        BankOutput = output,
                        BankBalance = runningBalance,
                        ReconciliationStatusCode = transaction.ReconciliationStatusCode,
                        StatementReferenceNo = transaction.StatementReferenceNo,
                        RelatedEntityType = transaction.RelatedEntityType,
                        Description = transaction.Description
                    });
                }
            }

            return ServiceResponseBuilder.FromResult(rows);
        }

        /// <summary>
        /// Summarises installments due in the range, grouped by status and by whether their plan
        /// has promissory note parameters.
        /// </summary>
        public async Task<ServiceResponse<List<InstallmentCollectionAnalysis>>> GetInstallmentCollectionAnalysisAsync(
            DateTime? startDate, DateTime? endDate)
        {
            // GetInstallmentsAsync filters by DueDate, not by transaction date, so the range
            // selects installments by when they fall due.
            var installmentResult = await GetInstallmentsAsync(startDate, endDate);
            if (!installmentResult.TryGetData(out var installments))
            {
                return ServiceResponseBuilder.FromResult(installmentResult, new List<InstallmentCollectionAnalysis>());
            }

            var promissoryNoteRepository = HostManager.GetRequiredService<IInstallmentPromissoryNoteParametersRepository>();
            var promissoryNoteResult = await promissoryNoteRepository.GetAllAsync();
            if (!promissoryNoteResult.TryGetData(out var promissoryNotes))
            {
                return ServiceResponseBuilder.FromResult(promissoryNoteResult, new List<InstallmentCollectionAnalysis>());
            }

            // A set of plan Ids is built so that each installment's note check below is a single
            // lookup.
            var promissoryNotePlanIds = promissoryNotes.Select(s => s.InstallmentPlanId).ToHashSet();
            var translationSource = HostManager.GetRequiredService<ITranslationSource>();

            // A blank or whitespace status is grouped as Unknown. An installment without a plan Id
            // always counts as having no promissory note.
            var analyses = installments
                .GroupBy(g => new
                {
                    InstallmentStatus = string.IsNullOrWhiteSpace(g.InstallmentStatus) ? "Unknown" : g.InstallmentStatus,
                    HasPromissoryNote = g.InstallmentPlanId.HasValue && promissoryNotePlanIds.Contains(g.InstallmentPlanId.Value)
                })
                .Select(group => new InstallmentCollectionAnalysis
                {
                    InstallmentStatus = group.Key.InstallmentStatus,
                    InstallmentStatusName = translationSource[$"InstallmentStatus_{group.Key.InstallmentStatus}"] ?? group.Key.InstallmentStatus,
                    HasPromissoryNote = group.Key.HasPromissoryNote,
                    InstallmentCount = group.Count(),
                    TotalAmount = group.Sum(s => s.Amount),
                    PaidAmount = group.Sum(s => s.PaidAmount),
                    RemainingAmount = group.Sum(s => Math.Max(0, s.Amount - s.PaidAmount))
                })
                .OrderBy(o => o.InstallmentStatus)
                .ThenByDescending(o => o.HasPromissoryNote)
                .ToList();

            return ServiceResponseBuilder.FromResult(analyses);
        }

        /// <summary>
        /// The same summary as the installment analysis, split further by customer. Customer code
        /// and name are looked up from the full customer list.
        /// </summary>
        public async Task<ServiceResponse<List<CustomerInstallmentCollectionAnalysis>>> GetCustomerInstallmentCollectionAnalysisAsync(
            DateTime? startDate, DateTime? endDate)
        {
            var installmentResult = await GetInstallmentsAsync(startDate, endDate);
            if (!installmentResult.TryGetData(out var installments))
            {
                return ServiceResponseBuilder.FromResult(installmentResult, new List<CustomerInstallmentCollectionAnalysis>());
            }

            var promissoryNoteRepository = HostManager.GetRequiredService<IInstallmentPromissoryNoteParametersRepository>();
            var promissoryNoteResult = await promissoryNoteRepository.GetAllAsync();
            if (!promissoryNoteResult.TryGetData(out var promissoryNotes))
            {
                return ServiceResponseBuilder.FromResult(promissoryNoteResult, new List<CustomerInstallmentCollectionAnalysis>());
            }

            var customerRepository = HostManager.GetRequiredService<ICustomerRepository>();
            var customerResult = await customerRepository.GetAllAsync();
            // Installments, notes and customers are loaded in that order. The first failure ends
            // the method with an empty list.
            if (!customerResult.TryGetData(out var customers))
            {
                return ServiceResponseBuilder.FromResult(customerResult, new List<CustomerInstallmentCollectionAnalysis>());
            }

            // ToDictionary throws on duplicate customer Ids. Installments whose customer is
            // missing or null get a null code and name.
            var customersById = customers.ToDictionary(k => k.Id, v => v);
            var promissoryNotePlanIds = promissoryNotes.Select(s => s.InstallmentPlanId).ToHashSet();
            var translationSource = HostManager.GetRequiredService<ITranslationSource>();

            var analyses = installments
                .Select(installment => new
                {
                    Installment = installment,
                    Customer = installment.CustomerId.HasValue && customersById.TryGetValue(installment.CustomerId.Value, out var customer)
                        ? customer
                        : null
                })
                .GroupBy(g => new
                {
                    g.Installment.CustomerId,
                    CustomerCode = g.Customer?.CustomerCode,
                    CustomerName = g.Customer?.CustomerName,
                    InstallmentStatus = string.IsNullOrWhiteSpace(g.Installment.InstallmentStatus) ? "Unknown" : g.Installment.InstallmentStatus,
                    HasPromissoryNote = g.Installment.InstallmentPlanId.HasValue && promissoryNotePlanIds.Contains(g.Installment.InstallmentPlanId.Value)
                })
                .Select(group => new CustomerInstallmentCollectionAnalysis
                {
                    CustomerId = group.Key.CustomerId,
                    CustomerCode = group.Key.CustomerCode,
                    CustomerName = group.Key.CustomerName,
                    InstallmentStatus = group.Key.InstallmentStatus,
                    InstallmentStatusName = translationSource[$"InstallmentStatus_{group.Key.InstallmentStatus}"] ?? group.Key.InstallmentStatus,
                    HasPromissoryNote = group.Key.HasPromissoryNote,
                    InstallmentCount = group.Count(),
                    TotalAmount = group.Sum(s => s.Installment.Amount),
                    PaidAmount = group.Sum(s => s.Installment.PaidAmount),
                    RemainingAmount = group.Sum(s => Math.Max(0, s.Installment.Amount - s.Installment.PaidAmount))
                })
                .OrderBy(o => o.CustomerName)
                .ThenBy(o => o.InstallmentStatus)
                .ThenByDescending(o => o.HasPromissoryNote)
                .ToList();

            return ServiceResponseBuilder.FromResult(analyses);
        }

        /// <summary>
        /// Counts and totals transactions per calendar month, using the shared stock transaction
        /// loader, which filters only by date.
        /// </summary>
        public async Task<ServiceResponse<List<SalesTrendAnalysis>>> GetSalesTrendAnalysisAsync(DateTime? startDate, DateTime? endDate)
        {
            var transactionsResult = await GetSalesTransactionsAsync(startDate, endDate);
            if (!transactionsResult.TryGetData(out var transactions))
            {
                return ServiceResponseBuilder.FromResult(transactionsResult, new List<SalesTrendAnalysis>());
            }

            var analyses = transactions
                .Where(w => w.TransactionDate.HasValue)
                .GroupBy(g => new { g.TransactionDate!.Value.Year, g.TransactionDate!.Value.Month })
                .OrderBy(o => o.Key.Year)
                .ThenBy(o => o.Key.Month)
                .Select(group => new SalesTrendAnalysis
                {
                    Period = $"{group.Key.Year:0000}-{group.Key.Month:00}",
                    SalesCount = group.Count(),
                    SalesAmount = group.Sum(s => s.GrandTotal ?? 0)
                })
                .ToList();

            return ServiceResponseBuilder.FromResult(analyses);
        }

        /// <summary>
        /// Same as the monthly trend, but the grouping key is the date part, which gives one row
        /// per day that has transactions.
        /// </summary>
        public async Task<ServiceResponse<List<SalesTrendAnalysis>>> GetDailySalesTrendAnalysisAsync(DateTime? startDate, DateTime? endDate)
        {
            var transactionsResult = await GetSalesTransactionsAsync(startDate, endDate);
            if (!transactionsResult.TryGetData(out var transactions))
            {
                return ServiceResponseBuilder.FromResult(transactionsResult, new List<SalesTrendAnalysis>());
            }

            var analyses = transactions
                .Where(w => w.TransactionDate.HasValue)
                .GroupBy(g => g.TransactionDate!.Value.Date)
                .OrderBy(o => o.Key)
                .Select(group => new SalesTrendAnalysis
                {
                    Period = group.Key.ToString("yyyy-MM-dd"),
                    SalesCount = group.Count(),
                    SalesAmount = group.Sum(s => s.GrandTotal ?? 0)
                })
                .ToList();

            return ServiceResponseBuilder.FromResult(analyses);
        }

        /// <summary>
        /// Works out sales, cost and profit per product from the detail lines of the transactions
        /// in the range, leaving out complimentary lines.
        /// </summary>
        public async Task<ServiceResponse<List<ProductProfitMarginAnalysis>>> GetProductProfitMarginAnalysisAsync(DateTime? startDate, DateTime? endDate)
        {
            var transactionsResult = await GetSalesTransactionsAsync(startDate, endDate);
            if (!transactionsResult.TryGetData(out var transactions))
            {
                return ServiceResponseBuilder.FromResult(transactionsResult, new List<ProductProfitMarginAnalysis>());
            }

            // The Ids of the loaded transactions act as receipt Ids to pick out their detail
            // lines.
            var receiptIds = transactions.Select(s => s.Id).ToHashSet();

            var detailRepository = HostManager.GetRequiredService<IStockTransactionDetailRepository>();
            // Every detail row is loaded and then filtered in memory against the receipt Id set.
            var detailResult = await detailRepository.GetAllAsync();
            if (!detailResult.TryGetData(out var details))
            {
                return ServiceResponseBuilder.FromResult(detailResult, new List<ProductProfitMarginAnalysis>());
            }

            var productRepository = HostManager.GetRequiredService<IProductRepository>();
            var productResult = await productRepository.GetAllAsync();
            if (!productResult.TryGetData(out var products))
            {
                return ServiceResponseBuilder.FromResult(productResult, new List<ProductProfitMarginAnalysis>());
            }

            var productLookup = products.ToDictionary(k => k.Id, v => v);

            var analyses = details
                .Where(w => w.ReceiptId.HasValue && receiptIds.Contains(w.ReceiptId.Value))
                .Where(w => w.ProductId.HasValue && !w.IsComplimentary)
                .GroupBy(g => g.ProductId)
                .Select(group =>
                {
                    // The key is known to be non-null, because lines without a ProductId were
                    // filtered out. A product missing from the lookup leaves product null, and so
                    // the name is null.
                    productLookup.TryGetValue(group.Key!.Value, out var product);
                    var totalQuantity = group.Sum(s => s.Quantity ?? 0);
                    // The net amount uses VatBase when it is present. Otherwise it is derived from
                    // Total and the Vat rate, with a missing Total or rate treated as zero.
                    var salesAmount = group.Sum(s => s.VatBase ?? (s.Total ?? 0) / (1 + (s.Vat ?? 0) / 100));
                    // Cost is known only if every line has both a buy price and a quantity. A
                    // single incomplete line makes the product's cost and profit null.
                    var costAmount = group.Any(a => !a.BuyPrice.HasValue || !a.Quantity.HasValue)
                        ? (decimal?)null
                        : group.Sum(s => s.BuyPrice!.Value * s.Quantity!.Value);
                    var profitAmount = costAmount.HasValue ? salesAmount - costAmount.Value : (decimal?)null;

                    return new ProductProfitMarginAnalysis
                    {
                        ProductId = group.Key,
                        ProductName = product?.ProductName,
                        TotalQuantity = totalQuantity,
                        SalesAmount = salesAmount,
                        CostAmount = costAmount,
                        ProfitAmount = profitAmount,
                        ProfitMarginRate = salesAmount == 0
                            ? costAmount.HasValue ? 0 : (decimal?)null
                            : (profitAmount / salesAmount) * 100
                    };
                })
                .OrderByDescending(o => o.ProfitAmount)
                .ToList();

            return ServiceResponseBuilder.FromResult(analyses);
        }

        /// <summary>
        /// The case definition Id goes both into building the script and as an extra argument to
        /// ExecuteSql.
        /// </summary>
        public async Task<ServiceResponse<List<CumulativeCashBalance>>> GetCashCaseCumulativeBalanceAsync(DateTime? lastDate, Guid caseDefinitionId)
        {
            return await ExecuteSql<CumulativeCashBalance>(SqlScripts.GetCashCaseCumulativeBalanceAsync(lastDate, caseDefinitionId), caseDefinitionId);
        }

        /// <summary>
        /// The Id is passed as an extra argument to ExecuteSql only when it is given. Otherwise the
        /// script is run with no extra argument.
        /// </summary>
        public async Task<ServiceResponse<List<CaseBalance>>> GetCaseBalanceAsync(DateTime? startDate, DateTime? endDate, Guid? caseDefinitionId)
        {
            return caseDefinitionId.HasValue
                ? await ExecuteSql<CaseBalance>(SqlScripts.GetCaseBalanceQuery(startDate, endDate, caseDefinitionId), caseDefinitionId.Value)
                : await ExecuteSql<CaseBalance>(SqlScripts.GetCaseBalanceQuery(startDate, endDate, caseDefinitionId));
        }

        /// <summary>
        /// Shared loader for bank transactions. With neither bound given it reads everything. With
        /// either bound it uses a predicate in which the null checks leave the missing side open.
        /// </summary>
        private static async Task<ServiceResponse<List<BankTransactionEntity>>> GetBankTransactionsAsync(DateTime? startDate, DateTime? endDate)
        {
            var repository = HostManager.GetRequiredService<IBankTransactionRepository>();

            if (!startDate.HasValue && !endDate.HasValue)
            {
                return await repository.GetAllAsync();
            }

            var start = startDate?.Date;
            // An end date is used as an exclusive day bound, so rows on the end day itself are
            // left out.
            var endExclusive = endDate?.Date;

            return await repository.GetListAsync(w =>
                (!start.HasValue || w.TransactionDate >= start.Value) &&
                (!endExclusive.HasValue || w.TransactionDate < endExclusive.Value));
        }

        /// <summary>
        /// Shared loader for installments. It filters by DueDate, with the same open-sided,
        /// end-exclusive rules as the other loaders.
        /// </summary>
        private static async Task<ServiceResponse<List<InstallmentEntity>>> GetInstallmentsAsync(DateTime? startDate, DateTime? endDate)
        {
            var repository = HostManager.GetRequiredService<IInstallmentRepository>();

            if (!startDate.HasValue && !endDate.HasValue)
            {
                return await repository.GetAllAsync();
            }

            var start = startDate?.Date;
            var endExclusive = endDate?.Date;

            return await repository.GetListAsync(w =>
                (!start.HasValue || w.DueDate >= start.Value) &&
                (!endExclusive.HasValue || w.DueDate < endExclusive.Value));
        }

        /// <summary>
        /// Shared loader for the trend and margin reports. It returns stock transactions filtered
        /// only by TransactionDate, with the start inclusive and the end exclusive.
        /// </summary>
        private static async Task<ServiceResponse<List<StockTransactionEntity>>> GetSalesTransactionsAsync(DateTime? startDate, DateTime? endDate)
        {
            var repository = HostManager.GetRequiredService<IStockTransactionRepository>();

            if (!startDate.HasValue && !endDate.HasValue)
            {
                return await repository.GetAllAsync();
            }

            var start = startDate?.Date;
            var endExclusive = endDate?.Date;

            return await repository.GetListAsync(w =>
                (!start.HasValue || w.TransactionDate >= start.Value) &&
                (!endExclusive.HasValue || w.TransactionDate < endExclusive.Value));
        }
    }
}
