/*
 * Event arguments pairing an entity with a CloseWindow flag; the generic form types the entity,
 * the non-generic form holds any IEntity.
 */
namespace Obmerio.Core.Data;

using System;

public class EntityEventArgs<T> : EventArgs
{
    public T Entity { get; set; }
    public bool CloseWindow { get; set; }

    public EntityEventArgs(T entity, bool closeWindow)
    {
        this.Entity = entity;
        this.CloseWindow = closeWindow;
    }
}

public class EntityEventArgs : EventArgs
{
    public IEntity Entity { get; set; }
    public bool CloseWindow { get; set; }

    public EntityEventArgs(IEntity entity, bool closeWindow)
    {
        this.Entity = entity;
        this.CloseWindow = closeWindow;
    }
}
