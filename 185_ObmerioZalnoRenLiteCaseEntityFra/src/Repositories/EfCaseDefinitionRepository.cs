/*
 * Manages case definition records through a CasesDbContext that each instance creates from a
 * factory resolved via HostManager. Before a delete, it checks case transactions and stock
 * transactions for references to the definition and blocks the delete if any exist. The detail
 * list runs a date-ranged SQL script, can drop rows with no positive amounts, and then lets
 * Telerik page and sort the rows in memory.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Repositories;

public class EfCaseDefinitionRepository : ZalnoRenRepository<CaseDefinitionEntity, Guid>,ICaseDefinitionRepository
{
    /// <summary>
    /// Resolved again on every access rather than stored.
    /// </summary>
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();
    
    public EfCaseDefinitionRepository()
    {
        // Each repository instance gets its own new context.
        var dbContextFactory = HostManager.GetRequiredService<IGenericDbContextFactory<CasesDbContext>>();
        SetDbContext(dbContextFactory.CreateDbContext());
    }

 
    public override async Task<ServiceResponse<bool>> OnBeforeDelete(Guid id)
    {
        var transRepo = HostManager.GetRequiredService<ICaseTransactionRepository>();
        var transResult = await transRepo.AnyAsync(c=>c.CaseDefinitionId==id);
        // A failed lookup ends the check at once, passing its failure on with false.
        if (!transResult.TryGetData(out var exists))
            return ServiceResponseBuilder.FromResult<bool>(transResult, false);
        // The empty text means this part adds nothing to the joined detail text built when
        // deleting is refused.
        var transMessage = exists 
            ? $"Found case transactions with CaseDefinitionId={id}" 
            : "";
        
        var stockRepo = HostManager.GetRequiredService<IStockTransactionRepository>();
        var stockResult = await stockRepo.AnyAsync(c=>c.CaseDefinitionId==id);
        if (!stockResult.TryGetData(out var exists3))
            return ServiceResponseBuilder.FromResult<bool>(stockResult, false);
        var stockMessage = exists3 
            ? $"Found stock transactions with CaseDefinitionId={id}" 
            : "";
        
        // Stock transactions can point at a definition through two columns, so each one is checked
        // separately.
        var stockResult2 = await stockRepo.AnyAsync(c=>c.CaseDefinitionId2==id);
        if (!stockResult2.TryGetData(out var exists4))
            return ServiceResponseBuilder.FromResult<bool>(stockResult2, false);
        var stockMessage2 = exists4 
            ? $"Found stock transactions with CaseDefinitionId2={id}" 
            : "";
        
        // The detail texts are joined with no separator, so if only CaseDefinitionId2 matches, the
        // detail is just that one sentence.
        if (exists || exists3 || exists4)
            return ServiceResponseBuilder.Failure<bool>(
                L["RecordCantBeDeletedBecauseAssociatedRecordsExistMessage"],
                null, transMessage + stockMessage + stockMessage2);
        
        return await base.OnBeforeDelete(id);
    }
    
    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest, 
        DateTime? startDate, DateTime? endDate,bool zeroFilter=false)
    {
        var sqlResult = await ExecuteSql<ListOfCaseDefinition>(
            SqlScripts.CaseDefinitionListQuery(startDate, endDate));
           
            
        // The caller's filters are cleared before success is checked, so they are gone even when
        // the SQL fails; only the script's date range narrows the rows.
        dataSourceRequest.Filters.Clear();
        if (!sqlResult.IsSuccess)
            return ServiceResponseBuilder.FromResult<DataSourceResult>(sqlResult, null);
        var sqlData=sqlResult.Data;
        // A row stays if any of the three amounts is above zero: balance -5 with zero input and
        // output is dropped.
        if (zeroFilter)
            sqlData=sqlResult.Data
                .Where(w=>w.CaseBalance>0 || w.CaseOutput>0 || w.CaseInput>0)
                .ToList();
        
        var allData = await sqlData.ToDataSourceResultAsync(dataSourceRequest);
        return ServiceResponseBuilder.FromResult(sqlResult, allData);
    }
}
