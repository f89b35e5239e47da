/*
 * Extends the list service with single and batch create, update and delete, predicate queries and
 * an explicit save. Every result comes wrapped in a ServiceResponse.
 */
using System.Linq.Expressions;
using Telerik.DataSource;

namespace Obmerio.Core.Data
{
    public interface IDataService<TEntity, TKey> : IListDataService<TEntity , TKey> , IBaseDataService
        where TEntity : Entity<TKey>
    {
        Task<ServiceResponse<TEntity>> GetByIdAsync(TKey id);
        /// <summary>
        /// Every write takes autoSave, which defaults to true. SaveChangesAsync, which returns an
        /// int, is declared separately for calls made with autoSave set to false.
        /// </summary>
        Task<ServiceResponse<TEntity>> AddAsync(TEntity entity, bool autoSave = true);
        Task<ServiceResponse<List<TEntity>>> AddManyAsync(IEnumerable<TEntity> entities, bool autoSave = true);
        Task<ServiceResponse<TEntity>> UpdateAsync(TKey id , TEntity entity, bool autoSave = true);
        Task<ServiceResponse<List<TEntity>>> UpdateManyAsync(IEnumerable<TEntity> entities, bool autoSave = true);
        Task<ServiceResponse<bool>> DeleteAsync(TKey id, bool autoSave = true);
        Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<TKey> ids, bool autoSave = true);
        /// <summary>
        /// This AnyAsync takes a predicate; the base list interface also declares a parameterless
        /// overload.
        /// </summary>
        Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TEntity, bool>> predicate);
        Task<ServiceResponse<TEntity>> FirstOrDefaultAsync(Expression<Func<TEntity, bool>> predicate);
        Task<ServiceResponse<int>> SaveChangesAsync();
    }
}
