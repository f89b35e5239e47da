/*
 * Event payload holding an optional dynamic value whose members bind at runtime.
 */
namespace Obmerio.Core.Common;

public delegate void DynamicEventHandler(object sender, DynamicEventArgs e);

public class DynamicEventArgs : EventArgs
{
    public dynamic? Value { get; }

    public DynamicEventArgs(dynamic? value) => Value = value;
}
