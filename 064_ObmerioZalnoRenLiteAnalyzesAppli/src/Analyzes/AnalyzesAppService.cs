/*
 * Serves report queries for an optional start and end date by handing each call to the injected
 * analyzes repository. Business, case transaction type and customer totals are awaited and passed
 * through Map. Map rebuilds the service response with the same status fields and converts only its
 * Data list to DTOs. Every other method returns the repository's task unchanged, so its payload
 * keeps the repository's own type. The repository reference is the only state, and the calls need
 * no particular order.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Analyzes.Application.Contracts.Analyzes;
using Obmerio.ZalnoRen.Lite.Analyzes.Application.Contracts.ReportDtos;
using Obmerio.ZalnoRen.Lite.Analyzes.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Analyzes.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Analyzes.Application.Analyzes;

/// <summary>
/// The application module registers this class per dependency, so each resolve gets a new instance;
/// the constructor parameter is captured into a readonly field.
/// </summary>
public class AnalyzesAppService(IAnalyzesRepository analyzesRepository) : IAnalyzesAppService
{
    private readonly IAnalyzesRepository analyzesRepository = analyzesRepository;

    public async Task<ServiceResponse<List<BusinessTotalsDto>>> GetBusinessTotalsAsync(DateTime? startDate, DateTime? endDate)
    {
        // Map calls the lambda only when Data is non-null. For example, a failed response with
        // null Data comes back failed with null Data, and BusinessTotalsDto.From is never called.
        return Map(await analyzesRepository.GetBusinessTotalsAsync(startDate, endDate),
             items => items != null ? BusinessTotalsDto.From(items) : null);
    }

    public async Task<ServiceResponse<List<CaseTransactionTypeTotalsDto>>> GetCaseTransactionTypeTotalsAsync(DateTime? startDate,
        DateTime? endDate)
    {
        // Follows the same await-then-Map path as business totals: the status fields are copied
        // and only the list is converted to CaseTransactionTypeTotalsDto.
        return Map(await analyzesRepository.GetCaseTransactionTypeTotalsAsync(startDate, endDate),
                          items => items != null ? CaseTransactionTypeTotalsDto.From(items) : null);
    }

    public async Task<ServiceResponse<List<CustomerTotalsDto>>> GetCustomerTotalsAsync(DateTime? startDate,
        DateTime? endDate)
    {
        return Map(await analyzesRepository.GetCustomerTotalsAsync(startDate, endDate),
                         items => items != null ? CustomerTotalsDto.From(items) : null);
    }

    /// <summary>
    /// There is no await and no mapping here, so the repository's task and response object reach
    /// the caller as they are, typed with the repository's element type.
    /// </summary>
    public Task<ServiceResponse<List<ProductBrandTotals>>> GetProductBrandTotalsAsync(DateTime? startDate,
        DateTime? endDate)
    {
        return analyzesRepository.GetProductBrandTotalsAsync(startDate, endDate);
    }

    public Task<ServiceResponse<List<ProductGroupTotals>>> GetProductGroupTotalsAsync(DateTime? startDate,
        DateTime? endDate)
    {
        return analyzesRepository.GetProductGroupTotalsAsync(startDate, endDate);
    }

    public Task<ServiceResponse<List<ProductGroupBusinessAmountTotals>>> GetProductGroupBusinessAmountTotalsAsync(DateTime? startDate, DateTime? endDate)
    {
        return analyzesRepository.GetProductGroupBusinessAmountTotalsAsync(startDate, endDate);
    }

    public Task<ServiceResponse<List<ProductBrandBusinessAmountTotals>>> GetProductBrandBusinessAmountTotalsAsync(DateTime? startDate, DateTime? endDate)
    {
        return analyzesRepository.GetProductBrandBusinessAmountTotalsAsync(startDate, endDate);
    }

    public Task<ServiceResponse<List<ProductTotals>>> GetProductTotalsAsync(DateTime? startDate,
        DateTime? endDate)
    {
        return analyzesRepository.GetProductTotalsAsync(startDate, endDate);
    }

    public Task<ServiceResponse<List<BankTransactionReport>>> GetBankTransactionReportAsync(DateTime? startDate, DateTime? endDate)
    {
        return analyzesRepository.GetBankTransactionReportAsync(startDate, endDate);
    }

    public Task<ServiceResponse<List<BankAccountBalanceReport>>> GetBankAccountBalanceReportAsync(DateTime? startDate, DateTime? endDate)
    {
        return analyzesRepository.GetBankAccountBalanceReportAsync(startDate, endDate);
    }

    public Task<ServiceResponse<List<InstallmentCollectionAnalysis>>> GetInstallmentCollectionAnalysisAsync(DateTime? startDate, DateTime? endDate)
    {
        return analyzesRepository.GetInstallmentCollectionAnalysisAsync(startDate, endDate);
    }

    public Task<ServiceResponse<List<CustomerInstallmentCollectionAnalysis>>> GetCustomerInstallmentCollectionAnalysisAsync(DateTime? startDate, DateTime? endDate)
    {
        return analyzesRepository.GetCustomerInstallmentCollectionAnalysisAsync(startDate, endDate);
    }

    public Task<ServiceResponse<List<SalesTrendAnalysis>>> GetSalesTrendAnalysisAsync(DateTime? startDate, DateTime? endDate)
    {
        return analyzesRepository.GetSalesTrendAnalysisAsync(startDate, endDate);
    }
    /// <summary>
    /// Uses the same SalesTrendAnalysis element type as the method above and differs only in the
    /// repository query it calls.
    /// </summary>
    public Task<ServiceResponse<List<SalesTrendAnalysis>>> GetDailySalesTrendAnalysisAsync(DateTime? startDate, DateTime? endDate)
    {
        return analyzesRepository.GetDailySalesTrendAnalysisAsync(startDate, endDate);
    }
    public Task<ServiceResponse<List<SalesReportAnalysis>>> GetSalesReportAnalysisAsync(DateTime? startDate, DateTime? endDate)
    {
        return analyzesRepository.GetSalesReportAnalysisAsync(startDate, endDate);
    }
    public Task<ServiceResponse<List<PurchaseReportAnalysis>>> GetPurchaseReportAnalysisAsync(DateTime? startDate, DateTime? endDate)
    {
        return analyzesRepository.GetPurchaseReportAnalysisAsync(startDate, endDate);
    }
    public Task<ServiceResponse<List<ProductProfitMarginAnalysis>>> GetProductProfitMarginAnalysisAsync(DateTime? startDate, DateTime? endDate)
    {
        return analyzesRepository.GetProductProfitMarginAnalysisAsync(startDate, endDate);
    }

    /// <summary>
    /// Unlike the range queries, this takes one optional end date and a required case definition
    /// id, and passes both straight to the repository.
    /// </summary>
    public Task<ServiceResponse<List<CumulativeCashBalance>>> GetCashCaseCumulativeBalanceAsync(DateTime? lastDate, Guid caseDefinitionId)
    {
        return analyzesRepository.GetCashCaseCumulativeBalanceAsync(lastDate, caseDefinitionId);
    }

    /// <summary>
    /// Here the case definition id is nullable; the repository decides what a null id selects.
    /// </summary>
    public Task<ServiceResponse<List<CaseBalance>>> GetCaseBalanceAsync(DateTime? startDate, DateTime? endDate, Guid? caseDefinitionId) => analyzesRepository.GetCaseBalanceAsync(startDate, endDate, caseDefinitionId);

    /// <summary>
    /// Generic converter shared by the three DTO methods: TSource is the repository payload and
    /// TResult is the DTO payload.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource,
        TResult> map)
    {
        // Builds a new response instead of changing the source. When Data is null, map is skipped
        // and Data becomes default(TResult), which is null for the list types used here.
        return new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data != null ? map(response.Data) : default
        };
    }
}
