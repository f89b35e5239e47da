/*
 * Read side of a DTO service keyed by TKey: it loads all items or only those matching a predicate,
 * and it counts them or checks whether any exist. Each query has a Get and a Read variant, and
 * every result comes wrapped in a ServiceResponse.
 */
using Obmerio.Core.Dtos;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.Core.Data;

public interface IListAppService<TDto, TKey> : IListBaseAppService
    where TDto : IDto<TKey>
{
    Task<ServiceResponse<List<TDto>>> GetAllAsync();
    Task<ServiceResponse<List<TDto>>> ReadAllAsync();

    [Obsolete("Use GetListAsync(Expression<Func<TDto, bool>>) to avoid Telerik.DataSource dependency.")]
    Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest);

    Task<ServiceResponse<List<TDto>>> GetListAsync(Expression<System.Func<TDto, bool>> predicate);
    Task<ServiceResponse<List<TDto>>> ReadListAsync(Expression<System.Func<TDto, bool>> predicate);

    Task<ServiceResponse<bool>> AnyAsync();
    Task<ServiceResponse<int>> CountAsync();
}
