/*
 * Event payload carrying any optional object value to ObjectEventHandler subscribers.
 */
namespace Obmerio.Core.Common;

public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);

public class ObjectEventArgs : EventArgs
{
    public object? Value { get; }

    public ObjectEventArgs(object? value) => Value = value;
}
