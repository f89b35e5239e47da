/*
 * Declares a data-service contract, extending the base data-service interface, for fetching
 * customer balances over an optional date range.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.ReportModels;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.DataServices;

public interface IBulkShortMessageDataService : IBaseDataService
{
    /// <summary>
    /// The result comes wrapped in a ServiceResponse, and either date bound may be passed as null.
    /// </summary>
    Task<ServiceResponse<List<CustomerBalance>>> GetCustomerBalancesAsync(
        DateTime? startDate,
        DateTime? endDate);
}
