/*
 * Extends the list repository with reads of a single item by key and with add, update and delete
 * for one or many items. It also adds predicate-based existence and first-match lookups and an
 * explicit save. Each result is wrapped in a ServiceResponse.
 */
namespace Obmerio.Core.Data;

using Obmerio.Core.Dtos;
using Obmerio.Core.Helpers;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

public interface IRepository<TEntity, TKey>
    : IListRepository<TEntity, TKey>, Data.IBaseRepository where TEntity : Entity<TKey>
{
    Task<ServiceResponse<TEntity>> GetByIdAsync(TKey id);
    Task<ServiceResponse<TEntity>> ReadByIdAsync(TKey id);
    /// <summary>
    /// Every write method takes autoSave, which is true when callers omit it. SaveChangesAsync is
    /// declared separately and reports an int.
    /// </summary>
    Task<ServiceResponse<TEntity>> AddAsync(TEntity entity, bool autoSave = true);
    Task<ServiceResponse<List<TEntity>>> AddManyAsync(IEnumerable<TEntity> entities, bool autoSave = true);
    Task<ServiceResponse<TEntity>> UpdateAsync(TKey id, TEntity entity, bool autoSave = true);
    Task<ServiceResponse<List<TEntity>>> UpdateManyAsync(IEnumerable<TEntity> entities, bool autoSave = true);
    Task<ServiceResponse<bool>> DeleteAsync(TKey id, bool autoSave = true);
    Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<TKey> ids, bool autoSave = true);
    Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TEntity, bool>> predicate);
    Task<ServiceResponse<TEntity>> FirstOrDefaultAsync(Expression<Func<TEntity, bool>> predicate);
    Task<ServiceResponse<int>> SaveChangesAsync();
}
