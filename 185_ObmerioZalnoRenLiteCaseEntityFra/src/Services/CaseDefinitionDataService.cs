/*
 * Provides data access for case definitions on the generic ZalnoRen data service, bound to a
 * CasesDbContext made at construction. Before a delete, it asks the case-transaction and
 * stock-transaction services whether any rows reference the definition, and if so fails with a
 * localized message and details. The detail list runs a SQL script for a date range, can drop
 * all-zero rows, then applies the Telerik request in memory.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Case.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.DataServices;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Services;

public class CaseDefinitionDataService
    : ZalnoRenDataService<CaseDefinitionEntity, Guid>
    , ICaseDefinitionDataService
{
    /// <summary>
    /// Resolved from the host on every access rather than held in a field.
    /// </summary>
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    public CaseDefinitionDataService()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<CasesDbContext>>().CreateDbContext());
    }

    public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
    {

        string exceptionMessage = "";

        ICaseTransactionDataService casetransactiondataservice = HostManager.GetRequiredService<ICaseTransactionDataService>();
        ServiceResponse<bool> r1 = await casetransactiondataservice.AnyAsync(x => x.CaseDefinitionId == id);
        r1.TryGetData(out bool rr1);
        // Each hit appends its text with no separator. If TryGetData fails, the out value stays
        // false and that check counts as finding nothing.
        exceptionMessage += rr1 ? $"Found case transactions with CaseDefinitionId={id}" : "";

        IStockTransactionDataService stocktransactiondataservice = HostManager.GetRequiredService<IStockTransactionDataService>();

        ServiceResponse<bool> r2 = await stocktransactiondataservice.AnyAsync(x => x.CaseDefinitionId == id);
        r2.TryGetData(out bool rr2);
        exceptionMessage += rr2 ? $"Found stock transactions with CaseDefinitionId={id}" : "";

        // Stock transactions carry a second reference column, so both columns are checked before a
        // delete is allowed.
        ServiceResponse<bool> r3 = await stocktransactiondataservice.AnyAsync(x => x.CaseDefinitionId2 == id);
        r3.TryGetData(out bool rr3);
        exceptionMessage += rr3 ? $"Found stock transactions with CaseDefinitionId2={id}" : "";

        if (rr1 || rr2 || rr3)
        {
            return ServiceResponseBuilder.Failure<bool>(L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"], details: exceptionMessage);
        }

        // The base class's own pre-delete check runs only when no referencing rows were found.
        return await base.OnBeforeDelete(id);
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, DateTime? startDate, DateTime? endDate, bool zeroFilter = false)
    {
        var qr = await ExecuteSql<ListOfCaseDefinition>(SqlScripts.CaseDefinitionListQuery(startDate, endDate));
        // Filters are cleared so the in-memory step below does not filter the rows again; this
        // changes the caller's request object.
        dataSourceRequest.Filters.Clear();
        if (!qr.IsSuccess)
        {
            return ServiceResponseBuilder.FromResult<DataSourceResult>(qr, null);
        }
        IEnumerable<ListOfCaseDefinition> data = qr.Data;
        if (zeroFilter)
            data = data.Where(w => (w.CaseBalance > 0 || w.CaseOutput > 0 || w.CaseInput > 0)).ToList();

        var dt = await data.ToDataSourceResultAsync(dataSourceRequest);
        return ServiceResponseBuilder.FromResult<DataSourceResult>(qr, dt);
    }
}
