/*
 * Each method returns its rows wrapped in a ServiceResponse. The customer list takes an optional
 * start and end date, and both overdue queries take one reference date.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.ReportModels;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Repositories;

/// <summary>
/// The customer lists a bulk send is picked from.
/// </summary>
public interface IBulkShortMessageRepository
{
    Task<ServiceResponse<List<CustomerBalance>>> GetCustomerBalancesAsync(DateTime? startDate, DateTime? endDate);
    Task<ServiceResponse<List<OverdueInstallmentBalance>>> GetOverdueInstallmentBalancesAsync(DateTime referenceDate);
    Task<ServiceResponse<List<OverdueInstallmentDetail>>> GetOverdueInstallmentDetailsAsync(DateTime referenceDate);
}
