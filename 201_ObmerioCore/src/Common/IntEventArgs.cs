/*
 * Event payload carrying an optional integer to IntEventHandler subscribers.
 */
namespace Obmerio.Core.Common;

public delegate void IntEventHandler(object sender, IntEventArgs e);

public class IntEventArgs : EventArgs
{
    public int? Value { get; }

    public IntEventArgs(int? value) => Value = value;
}
