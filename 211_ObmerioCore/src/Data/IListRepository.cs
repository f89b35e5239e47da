/*
 * Declares list access on top of Data.IBaseRepository. A non-generic base checks existence by
 * filter string. A generic repository returns whole lists and predicate-filtered lists, and
 * reports existence and counts, each wrapped in a ServiceResponse.
 */
namespace Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Telerik.DataSource;

public interface IListBaseRepository : Data.IBaseRepository
{
    Task<ServiceResponse<bool>> AnyAsync(string filter);
    /// <summary>
    /// Marked obsolete so the compiler warns callers still passing Telerik filter descriptors.
    /// </summary>
    [Obsolete("Use AnyAsync(string) or a predicate-based overload to avoid Telerik.DataSource dependency.")]
    Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors);
}

public interface IListRepository<TEntity, TKey>
    : IListBaseRepository, Data.IBaseRepository where TEntity : Entity<TKey>
{
    Task<ServiceResponse<List<TEntity>>> GetAllAsync();
    Task<ServiceResponse<List<TEntity>>> ReadAllAsync();
    [Obsolete("Use GetListAsync(Expression<Func<TEntity, bool>>) to avoid Telerik.DataSource dependency.")]
    Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest);
    Task<ServiceResponse<List<TEntity>>> GetListAsync(Expression<Func<TEntity, bool>> predicate);
    Task<ServiceResponse<List<TEntity>>> ReadListAsync(Expression<Func<TEntity, bool>> predicate);
    Task<ServiceResponse<bool>> AnyAsync();
    Task<ServiceResponse<int>> CountAsync();
}
