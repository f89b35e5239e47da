/*
 * Reads stored file records for lists and lookups. Detail lists run the file-list SQL script from
 * ISqlScriptsService and map rows to ListOfFile. The grid overload passes the request's filters
 * into that SQL, then hands the remaining settings, such as sorting and paging, to Telerik's
 * ToDataSourceResultAsync. Other lookups use the inherited predicate queries on FileEntity.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.ReportModels;
using System.Linq.Expressions;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Services;

public class FileDataService : ZalnoRenDataService<FileEntity, Guid>, IFileDataService
{
    /// <summary>
    /// Resolved through HostManager on every access rather than stored.
    /// </summary>
    private ISqlScriptsService SqlScripts => HostManager.GetRequiredService<ISqlScriptsService>();

    public FileDataService()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<FileStoreDbContext>>().CreateDbContext());
    }

    public async Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest)
    {
        var serviceResponse = await ExecuteSql<ListOfFile>(SqlScripts.FileListQuery, dataSourceRequest.Filters);
        // Mutates the caller's request so that filters already applied in SQL are not applied
        // again by ToDataSourceResultAsync.
        dataSourceRequest.Filters.Clear();

        if (!serviceResponse.IsSuccess)
        {
            // Carries the failed response's status through with null data.
            return ServiceResponseBuilder.FromResult<DataSourceResult>(serviceResponse, null);
        }

        ServiceResponse response = serviceResponse;
        var result = await serviceResponse.Data.ToDataSourceResultAsync(dataSourceRequest);
        return ServiceResponseBuilder.FromResult(response, result);
    }

    public async Task<ServiceResponse<List<FileEntity>>> GetDetailListAsync(Expression<Func<FileEntity, bool>> predicate)
    {
        return await GetListAsync(predicate);
    }

    public async Task<ServiceResponse<List<ListOfFile>>> GetDetailListAsync()
    {
        return await ExecuteSql<ListOfFile>(SqlScripts.FileListQuery);
    }

    public async Task<ServiceResponse<FileEntity>> GetByReferenceIdAsync(Guid? referenceId, Guid? fileGroupId)
    {
        // Both the reference id and the group id must match.
        return await FirstOrDefaultAsync(w => w.ReferenceId == referenceId && w.FileGroupId == fileGroupId);
    }
}
