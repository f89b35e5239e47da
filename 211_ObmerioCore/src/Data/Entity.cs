namespace Obmerio.Core.Data;
using Obmerio.Core.Dtos;

/// <summary>
/// Marker interface for any entity.
/// </summary>
public interface IEntity
{
}

public interface IEntity<TKey> : IEntity
{
    TKey Id { get; set; }
}

/// <summary>
/// Base for keyed entities. Id starts at the default value of TKey until it is set.
/// </summary>
public abstract class Entity<TKey>
    : IEntity<TKey>
{
    public TKey Id { get; set; }
}
