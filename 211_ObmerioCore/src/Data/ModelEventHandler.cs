/*
 * Handler delegates for the generic and non-generic ModelEventArgs.
 */
namespace Obmerio.Core.Data;

public delegate void ModelEventHandler<T>(object sender, ModelEventArgs<T> e);
public delegate void ModelEventHandler(object sender, ModelEventArgs e);
