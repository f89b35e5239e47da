/*
 * Event payload carrying an optional byte array to ByteArrayEventHandler subscribers.
 */
namespace Obmerio.Core.Common;

public delegate void ByteArrayEventHandler(object sender, ByteArrayEventArgs e);

public class ByteArrayEventArgs : EventArgs
{
    public byte[]? Value { get; }

    public ByteArrayEventArgs(byte[]? value) => Value = value;
}
