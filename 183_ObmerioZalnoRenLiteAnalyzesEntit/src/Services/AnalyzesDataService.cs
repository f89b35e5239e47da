/*
 * Answers report queries over stock and case data in two ways. Some methods run SQL text, built by
 * a scripts service, through the base class's ExecuteSql. Others load transaction entities from
 * other data services and total them in memory with LINQ grouping. The constructor hands the base
 * class a context factory before any query can run. Each SQL-backed method passes its date and
 * case filters straight into the script builder.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Analyzes.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using System.Linq;
using System.Linq.Expressions;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.DataServices;

namespace Obmerio.ZalnoRen.Lite.Analyzes.EntityFrameworkCore.Services
{
    public class AnalyzesDataService : GenericDataServiceBase, IAnalyzesDataService
    {
        #region Constructors
        /// <summary>
        /// The service is looked up through HostManager on every access rather than cached, so each
        /// query method fetches it anew.
        /// </summary>
        private ISqlScriptsService SqlScripts
            => HostManager.GetRequiredService<ISqlScriptsService>();
        public AnalyzesDataService()
        {
            // The factory is resolved once here and captured by the lambda, which creates a new
            // context each time the base class invokes it.
            var contextFactory = HostManager.GetRequiredService<IGenericDbContextFactory>();
            SetContextFactory(() => contextFactory.CreateDbContext());
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Each SQL-backed method has this shape: the script builder turns the optional range into
        /// query text, and ExecuteSql returns the rows as a list of the named report type.
        /// </summary>
        public async Task<ServiceResponse<List<ProductGroupTotals>>> GetProductGroupTotalsAsync(DateTime? startDate, DateTime? endDate)
            => await ExecuteSql<ProductGroupTotals>(SqlScripts.ProductGroupTotalsQuery(startDate, endDate));

        public async Task<ServiceResponse<List<ProductGroupBusinessAmountTotals>>> GetProductGroupBusinessAmountTotalsAsync(DateTime? startDate, DateTime? endDate)
            => await ExecuteSql<ProductGroupBusinessAmountTotals>(SqlScripts.ProductGroupBusinessAmountTotalsQuery(startDate, endDate));

        public async Task<ServiceResponse<List<ProductBrandBusinessAmountTotals>>> GetProductBrandBusinessAmountTotalsAsync(DateTime? startDate, DateTime? endDate)
            => await ExecuteSql<ProductBrandBusinessAmountTotals>(SqlScripts.ProductBrandBusinessAmountTotalsQuery(startDate, endDate));

        public async Task<ServiceResponse<List<ProductBrandTotals>>> GetProductBrandTotalsAsync(DateTime? startDate, DateTime? endDate)
            => await ExecuteSql<ProductBrandTotals>(SqlScripts.ProductBrandTotalsQuery(startDate, endDate));

        public async Task<ServiceResponse<List<ProductTotals>>> GetProductTotalsAsync(DateTime? startDate, DateTime? endDate)
            => await ExecuteSql<ProductTotals>(SqlScripts.ProductTotalsQuery(startDate, endDate));

        public async Task<ServiceResponse<List<CustomerTotals>>> GetCustomerTotalsAsync(DateTime? startDate, DateTime? endDate)
            => await ExecuteSql<CustomerTotals>(SqlScripts.CustomerTotalsQuery(startDate, endDate));

        /// <summary>
        /// Loads case transactions through the case data service, then totals debt and receivable
        /// per transaction type in memory.
        /// </summary>
        public async Task<ServiceResponse<List<CaseTransactionTypeTotals>>> GetCaseTransactionTypeTotalsAsync(DateTime? startDate, DateTime? endDate)
        {
            var dataService = HostManager.GetRequiredService<ICaseTransactionDataService>();
            var transactions = new List<CaseTransactionEntity>();
            // Without a start date, every transaction is loaded and endDate plays no part.
            if (!startDate.HasValue)
            {
                var response = await dataService.GetAllAsync();
                if (!response.IsSuccess)
                    return ServiceResponseBuilder.FromResult(new List<CaseTransactionTypeTotals>());

                response.TryGetData(out transactions);
            }
            else
            {
                // The range is half-open on whole days, because the time parts are dropped. For
                // example, a start at day 1 14:00 and an end at day 3 09:00 cover day 1 from
                // midnight through day 2, and exclude all of day 3. endDate must have a value
                // whenever startDate does.
                var response = await dataService.GetListAsync(w => w.TransactionDate >= startDate.Value.Date && w.TransactionDate < endDate.Value.Date);
                if (!response.IsSuccess)
                    return ServiceResponseBuilder.FromResult(new List<CaseTransactionTypeTotals>());

                response.TryGetData(out transactions);
            }

            // For example, two transactions of one type with Debt 10 and 5 and Receivable 0 and 8
            // give one row with TotalDebt 15 and TotalReceivable 8.
            return ServiceResponseBuilder.FromResult(transactions
                .GroupBy(g => g.TransactionType)
                .Select(g => new CaseTransactionTypeTotals()
                {
                    TransactionType = g.Key,
                    TotalDebt = g.Sum(s => s.Debt),
                    TotalReceivable = g.Sum(s => s.Receivable)
                })
                .ToList());
        }

        /// <summary>
        /// The optional last date and the case definition id go only into the script builder, which
        /// forms the query text.
        /// </summary>
        public async Task<ServiceResponse<List<CumulativeCashBalance>>> GetCashCaseCumulativeBalanceAsync(DateTime? lastDate, Guid caseDefinitionId)
            => await ExecuteSql<CumulativeCashBalance>(SqlScripts.GetCashCaseCumulativeBalanceAsync(lastDate, caseDefinitionId));

        public async Task<ServiceResponse<List<CaseBalance>>> GetCaseBalanceAsync(DateTime? startDate, DateTime? endDate, Guid? caseDefinitionId)
            => await ExecuteSql<CaseBalance>(SqlScripts.GetCaseBalanceQuery(startDate, endDate, caseDefinitionId));

        /// <summary>
        /// Follows the same load-then-group flow as the case totals, but over stock transactions.
        /// It uses the same day-based range and the same empty-list-on-failure rule.
        /// </summary>
        public async Task<ServiceResponse<List<BusinessTotals>>> GetBusinessTotalsAsync(DateTime? startDate, DateTime? endDate)
        {
            var dataService = HostManager.GetRequiredService<IStockTransactionDataService>();
            var transactions = new List<StockTransactionEntity>();
            if (!startDate.HasValue)
            {
                var response = await dataService.GetAllAsync();
                if (!response.IsSuccess)
                    return ServiceResponseBuilder.FromResult(new List<BusinessTotals>());

                response.TryGetData(out transactions);
            }
            else
            {
                var response = await dataService.GetListAsync(w => w.TransactionDate >= startDate.Value.Date && w.TransactionDate < endDate.Value.Date);
                if (!response.IsSuccess)
                    return ServiceResponseBuilder.FromResult(new List<BusinessTotals>());

                response.TryGetData(out transactions);
            }

            return ServiceResponseBuilder.FromResult(transactions
                .GroupBy(g => new { g.ReceiptType, g.PaymentType })
                .Select(g => new BusinessTotals()
                {
                    ReceiptType = g.Key.ReceiptType,
                    PaymentType = g.Key.PaymentType,
                    Total = g.Sum(s => s.GrandTotal)
                })
                .ToList());
        }
        #endregion
    }
}
