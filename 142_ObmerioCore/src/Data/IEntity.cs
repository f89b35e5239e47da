/*
 * Adds a typed Id key to the non-generic IEntity contract.
 */
namespace Obmerio.Core.Data
{
    public interface IEntity<TKey> : IEntity
    {
        TKey Id { get; set; }
    }
}
