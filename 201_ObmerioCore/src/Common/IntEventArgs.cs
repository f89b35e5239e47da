namespace Obmerio.Core.Common;

/// <summary>
/// This is the handler for events that carry an int payload.
/// </summary>
public delegate void IntEventHandler(object sender, IntEventArgs e);
