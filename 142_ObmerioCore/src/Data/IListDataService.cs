/*
 * Declares read access to entities: the whole set, a predicate filter, a Telerik DataSourceRequest
 * query, an existence check and a count.
 */
using System.Linq.Expressions;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace Obmerio.Core.Data
{
    public interface IListDataService<TEntity, TKey> : IBaseDataService
        where TEntity : Entity<TKey>
    {
        Task<ServiceResponse<List<TEntity>>> GetAllAsync();
        /// <summary>
        /// A DataSourceRequest yields a DataSourceResult, while the predicate overload yields a
        /// plain list.
        /// </summary>
        Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest);
        Task<ServiceResponse<List<TEntity>>> GetListAsync(Expression<Func<TEntity, bool>> predicate);
        Task<ServiceResponse<bool>> AnyAsync();
        Task<ServiceResponse<int>> CountAsync();
    }
}
