/*
 * Declares entity event handlers in a plain form and a generic typed-argument form.
 */
namespace Obmerio.Core.Data
{
    public delegate void EntityEventHandler(object sender, EntityEventArgs e);
    public delegate void EntityEventHandler<T>(object sender, EntityEventArgs<T> e);
}
