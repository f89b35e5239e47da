/*
 * Declares a data-action callback; TKey appears in no parameter, so callers must name both type
 * arguments.
 */
namespace Obmerio.Core.Data
{
    public interface IHaveDataAction
    {
        Task OnDataAction<TEntity, TKey>(DataActionType actionType, TEntity entity)
            where TEntity : Entity<TKey>;
    }
}
