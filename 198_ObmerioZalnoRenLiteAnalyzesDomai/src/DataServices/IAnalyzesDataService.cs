using Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.DataServices
{
    /// <summary>
    /// Provides methods for accessing analytical data, including totals by product, brand, group, customer and business, and case balances.
    /// </summary>
    /// <remarks>The IAnalyzesDataService interface defines asynchronous operations for retrieving report totals
    /// and case balances, which may be implemented by classes that interact with underlying data sources.</remarks>
    public interface IAnalyzesDataService : IBaseDataService
    {
        /// <summary>
        /// Every range method takes nullable start and end dates, so either bound may be left open.
        /// </summary>
        Task<ServiceResponse<List<ProductBrandTotals>>> GetProductBrandTotalsAsync(DateTime? startDate, DateTime? endDate);
        Task<ServiceResponse<List<ProductGroupTotals>>> GetProductGroupTotalsAsync(DateTime? startDate, DateTime? endDate);
        Task<ServiceResponse<List<ProductGroupBusinessAmountTotals>>> GetProductGroupBusinessAmountTotalsAsync(DateTime? startDate, DateTime? endDate);
        Task<ServiceResponse<List<ProductBrandBusinessAmountTotals>>> GetProductBrandBusinessAmountTotalsAsync(DateTime? startDate, DateTime? endDate);
        Task<ServiceResponse<List<ProductTotals>>> GetProductTotalsAsync(DateTime? startDate, DateTime? endDate);
        Task<ServiceResponse<List<CaseTransactionTypeTotals>>> GetCaseTransactionTypeTotalsAsync(DateTime? startDate, DateTime? endDate);
        Task<ServiceResponse<List<CustomerTotals>>> GetCustomerTotalsAsync(DateTime? startDate, DateTime? endDate);
        Task<ServiceResponse<List<BusinessTotals>>> GetBusinessTotalsAsync(DateTime? startDate, DateTime? endDate);
        /// <summary>
        /// Takes only a last date, not a range, and a required register id, unlike the range
        /// methods around it. The balance is cumulative up to lastDate for that one register.
        /// </summary>
        Task<ServiceResponse<List<CumulativeCashBalance>>> GetCashCaseCumulativeBalanceAsync(DateTime? lastDate, Guid caseDefinitionId);
        /// <summary>
        /// Both the dates and the register id are nullable here, so callers may leave out a bound
        /// or the register. What an omitted value means is set by the implementation, not this
        /// contract.
        /// </summary>
        Task<ServiceResponse<List<CaseBalance>>> GetCaseBalanceAsync(DateTime? startDate, DateTime? endDate, Guid? caseDefinitionId);
    }
}
