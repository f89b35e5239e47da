/*
 * Repository contract for the analysis reports; each method returns a ServiceResponse that wraps a
 * list of one report model. Most methods take an optional start and end date, and the two case
 * balance queries take different arguments. The interface holds no shared state and requires no
 * call order, so implementations decide how null dates are handled.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Domain.Repositories;

public interface IAnalyzesRepository : IBaseRepository
{
    Task<ServiceResponse<List<ProductBrandTotals>>> GetProductBrandTotalsAsync(
		DateTime? startDate,
		DateTime? endDate);

    Task<ServiceResponse<List<ProductGroupTotals>>> GetProductGroupTotalsAsync(
		DateTime? startDate,
		DateTime? endDate);

    Task<ServiceResponse<List<ProductGroupBusinessAmountTotals>>> GetProductGroupBusinessAmountTotalsAsync(
		DateTime? startDate,
		DateTime? endDate);

    Task<ServiceResponse<List<ProductBrandBusinessAmountTotals>>> GetProductBrandBusinessAmountTotalsAsync(
		DateTime? startDate,
		DateTime? endDate);

    Task<ServiceResponse<List<ProductTotals>>> GetProductTotalsAsync(
		DateTime? startDate,
		DateTime? endDate);

    Task<ServiceResponse<List<CaseTransactionTypeTotals>>> GetCaseTransactionTypeTotalsAsync(
		DateTime? startDate,
		DateTime? endDate);

    Task<ServiceResponse<List<CustomerTotals>>> GetCustomerTotalsAsync(
		DateTime? startDate,
		DateTime? endDate);

    Task<ServiceResponse<List<BusinessTotals>>> GetBusinessTotalsAsync(
		DateTime? startDate,
		DateTime? endDate);

    Task<ServiceResponse<List<BankTransactionReport>>> GetBankTransactionReportAsync(
		DateTime? startDate,
		DateTime? endDate);

    Task<ServiceResponse<List<BankAccountBalanceReport>>> GetBankAccountBalanceReportAsync(
		DateTime? startDate,
		DateTime? endDate);

    Task<ServiceResponse<List<InstallmentCollectionAnalysis>>> GetInstallmentCollectionAnalysisAsync(
		DateTime? startDate,
		DateTime? endDate);

    /// <summary>
    /// Returns the customer-level subtype of the rows that GetInstallmentCollectionAnalysisAsync
    /// returns.
    /// </summary>
    Task<ServiceResponse<List<CustomerInstallmentCollectionAnalysis>>> GetCustomerInstallmentCollectionAnalysisAsync(
		DateTime? startDate,
		DateTime? endDate);

    /// <summary>
    /// Shares the SalesTrendAnalysis row type with the daily variant below, so only the Period
    /// string tells their rows apart.
    /// </summary>
    Task<ServiceResponse<List<SalesTrendAnalysis>>> GetSalesTrendAnalysisAsync(
        DateTime? startDate,
        DateTime? endDate);

    Task<ServiceResponse<List<SalesTrendAnalysis>>> GetDailySalesTrendAnalysisAsync(
        DateTime? startDate,
        DateTime? endDate);

    Task<ServiceResponse<List<SalesReportAnalysis>>> GetSalesReportAnalysisAsync(
		DateTime? startDate,
		DateTime? endDate);

    Task<ServiceResponse<List<PurchaseReportAnalysis>>> GetPurchaseReportAnalysisAsync(
		DateTime? startDate,
		DateTime? endDate);

	Task<ServiceResponse<List<ProductProfitMarginAnalysis>>> GetProductProfitMarginAnalysisAsync(
		DateTime? startDate,
		DateTime? endDate);

    /// <summary>
    /// Unlike the other methods, this takes a single cut-off date and a non-nullable case
    /// definition id instead of a start and end date.
    /// </summary>
    Task<ServiceResponse<List<CumulativeCashBalance>>> GetCashCaseCumulativeBalanceAsync(
		DateTime? lastDate,
		Guid caseDefinitionId);

    /// <summary>
    /// The case definition id is nullable here, unlike the cumulative query above, and what null
    /// means is left to the implementation.
    /// </summary>
    Task<ServiceResponse<List<CaseBalance>>> GetCaseBalanceAsync(
		DateTime? startDate,
		DateTime? endDate,
		Guid? caseDefinitionId);
}
