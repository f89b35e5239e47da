namespace Obmerio.Core.Common;

/// <summary>
/// This is the handler for events that carry a byte array payload.
/// </summary>
public delegate void ByteArrayEventHandler(object sender, ByteArrayEventArgs e);
