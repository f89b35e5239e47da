using System.Linq.Expressions;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.ReportModels;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.FileStore.Domain.Repositories;

/// <summary>
/// File storage with the listing queries and the lookup of a record's file within a group.
/// </summary>
public interface IFileRepository :
    IRepository<FileEntity, Guid>,
    IListRepository<FileEntity, Guid>
{
    Task<ServiceResponse<DataSourceResult>> GetDetailListAsync(DataSourceRequest dataSourceRequest);
    Task<ServiceResponse<List<ListOfFile>>> GetDetailListAsync();
    Task<ServiceResponse<List<FileEntity>>> GetDetailListAsync(Expression<Func<FileEntity, bool>> predicate);
    Task<ServiceResponse<FileEntity>> GetByReferenceIdAsync(Guid? referenceId, Guid? fileGroupId);
}
