/*
 * Declares the reporting queries behind the analysis and Z report screens. Every method is
 * asynchronous and returns its rows as a list wrapped in a ServiceResponse. Each method takes a
 * date window except the cumulative cash balance, which takes a single date. Result types come
 * from two places: dtos from ReportDtos and domain models from ReportModels. How a null start or
 * end date is read is left to the implementing class.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Analyzes.Application.Contracts.ReportDtos;
using Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Application.Contracts.Analyzes;

/// <summary>
/// Analiz ve Z raporu ekranlarının tarih aralığına göre istediği toplamları ve raporları sağlar.
/// </summary>
public interface IAnalyzesAppService
{
    Task<ServiceResponse<List<BusinessTotalsDto>>> GetBusinessTotalsAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<CaseTransactionTypeTotalsDto>>> GetCaseTransactionTypeTotalsAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<CustomerTotalsDto>>> GetCustomerTotalsAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<ProductBrandTotals>>> GetProductBrandTotalsAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<ProductGroupTotals>>> GetProductGroupTotalsAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<ProductGroupBusinessAmountTotals>>> GetProductGroupBusinessAmountTotalsAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<ProductBrandBusinessAmountTotals>>> GetProductBrandBusinessAmountTotalsAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<ProductTotals>>> GetProductTotalsAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<BankTransactionReport>>> GetBankTransactionReportAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<BankAccountBalanceReport>>> GetBankAccountBalanceReportAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<InstallmentCollectionAnalysis>>> GetInstallmentCollectionAnalysisAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<CustomerInstallmentCollectionAnalysis>>> GetCustomerInstallmentCollectionAnalysisAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<SalesTrendAnalysis>>> GetSalesTrendAnalysisAsync(DateTime? startDate, DateTime? endDate);
    /// <summary>
    /// Returns the same SalesTrendAnalysis type as GetSalesTrendAnalysisAsync, so callers tell the
    /// two series apart only by which method they call.
    /// </summary>
    Task<ServiceResponse<List<SalesTrendAnalysis>>> GetDailySalesTrendAnalysisAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<SalesReportAnalysis>>> GetSalesReportAnalysisAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<PurchaseReportAnalysis>>> GetPurchaseReportAnalysisAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<ProductProfitMarginAnalysis>>> GetProductProfitMarginAnalysisAsync(DateTime? startDate, DateTime? endDate);
    /// <summary>
    /// The only method without a start date: it takes one cut-off date and a required case
    /// definition id.
    /// </summary>
    Task<ServiceResponse<List<CumulativeCashBalance>>> GetCashCaseCumulativeBalanceAsync(DateTime? lastDate, Guid caseDefinitionId);
    /// <summary>
    /// Unlike GetCashCaseCumulativeBalanceAsync, this takes a full date range, and its case
    /// definition id is nullable.
    /// </summary>
    Task<ServiceResponse<List<CaseBalance>>> GetCaseBalanceAsync(DateTime? startDate, DateTime? endDate, Guid? caseDefinitionId);
}
