/*
 * Contract for asynchronously handling a data action on an entity with an explicit key type.
 */
namespace Obmerio.Core.Data;
using System.Threading.Tasks;

public interface IHaveDataAction
{
    Task OnDataAction<TEntity, TKey>(DataActionType actionType, TEntity entity) where TEntity : Entity<TKey>;
}
