/*
 * Runs raw SQL report queries through the generic data service base and returns typed result lists
 * wrapped in a ServiceResponse. The SQL text comes from ISqlScriptsService, which is resolved from
 * HostManager each time the property is read.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.DataServices;

public class EfBulkShortMessageRepository: GenericDataServiceBase, IBulkShortMessageRepository {
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    /// <summary>
    /// The factory is resolved once and captured in a lambda, so every context the base creates
    /// comes from that same factory.
    /// </summary>
    public EfBulkShortMessageRepository() {
        var contextFactory = HostManager.GetRequiredService<IGenericDbContextFactory>();
        SetContextFactory(()=>contextFactory.CreateDbContext());
    }

    /// <summary>
    /// Runs the customer list script and maps each row to a CustomerBalance.
    /// </summary>
    public async Task<ServiceResponse<List<CustomerBalance>>> GetCustomerBalancesAsync(DateTime? startDate,DateTime? endDate) {
        return await ExecuteSql<CustomerBalance>(SqlScripts.CustomerListQuery);
    }
    
    public async Task<ServiceResponse<List<OverdueInstallmentBalance>>> GetOverdueInstallmentBalancesAsync(DateTime referenceDate) {
        // The script text is built for the given reference date before execution.
        return await ExecuteSql<OverdueInstallmentBalance>(SqlScripts.OverdueInstallmentListQuery(referenceDate));
    }
    
    public async Task<ServiceResponse<List<OverdueInstallmentDetail>>> GetOverdueInstallmentDetailsAsync(DateTime referenceDate) {
        return await ExecuteSql<OverdueInstallmentDetail>(SqlScripts.OverdueInstallmentDetailListQuery(referenceDate));
    }
}
