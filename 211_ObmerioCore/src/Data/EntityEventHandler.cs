/*
 * Handler delegates for the generic and non-generic EntityEventArgs.
 */
namespace Obmerio.Core.Data;

public delegate void EntityEventHandler<T>(object sender, EntityEventArgs<T> e);
public delegate void EntityEventHandler(object sender, EntityEventArgs e);
