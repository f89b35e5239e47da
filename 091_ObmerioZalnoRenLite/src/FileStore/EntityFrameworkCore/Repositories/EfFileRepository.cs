/*
 * Repository for file records that combines generic LINQ queries from the base class with a raw
 * SQL list query. The SQL text comes from a scripts service. The request-based overload runs the
 * query with the request's filters, then applies the request's remaining paging and sorting in
 * memory.
 */
using System.Linq.Expressions;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using Obmerio.Core.Data;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.ReportModels;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Repositories;
public class EfFileRepository : ZalnoRenRepository<FileEntity, Guid>, IFileRepository
{
    /// <summary>
    /// Resolved again on every access instead of being stored.
    /// </summary>
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();
    
    public EfFileRepository()
    {
        var dbContextFactory = HostManager.GetRequiredService<IGenericDbContextFactory<FileStoreDbContext>>();
        SetDbContext(dbContextFactory.CreateDbContext());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        // The filters go into the SQL call, then are cleared from the caller's request so the
        // in-memory step below does not filter a second time.
        var dbProcedureResult = await ExecuteSql<ListOfFile>(SqlScripts.FileListQuery, dataSourceRequest.Filters);
        dataSourceRequest.Filters.Clear();

        // On failure, the status from the SQL call is passed on with no data.
        if (!dbProcedureResult.IsSuccess)
            return ServiceResponseBuilder.FromResult(dbProcedureResult, default(DataSourceResult));

        var result = dbProcedureResult;
        // The request's paging, sorting and grouping run over the rows the SQL returned.
        var proceSedListAsync = await dbProcedureResult.Data.ToDataSourceResultAsync(dataSourceRequest);
        return ServiceResponseBuilder.FromResult(result, proceSedListAsync);
    }

    public async Task<ServiceResponse<List<FileEntity>>> GetDetailListAsync(Expression<Func<FileEntity, bool>> predicate)
    {
        return await GetListAsync(predicate);
    }

    /// <summary>
    /// Same SQL as above, but with no filters and no paging: every row is returned.
    /// </summary>
    public async Task<ServiceResponse<List<ListOfFile>>> GetDetailListAsync()
    {
        return await ExecuteSql<ListOfFile>(SqlScripts.FileListQuery);
    }

    /// <summary>
    /// Both ids must match; a null argument matches only rows where that column is null.
    /// </summary>
    public async Task<ServiceResponse<FileEntity>> GetByReferenceIdAsync(Guid? referenceId, Guid? fileGroupId)
    {
        return await FirstOrDefaultAsync(w => w.ReferenceId == referenceId && w.FileGroupId == fileGroupId);
    }
}
