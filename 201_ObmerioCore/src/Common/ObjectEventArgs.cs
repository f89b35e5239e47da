namespace Obmerio.Core.Common;

/// <summary>
/// This is the handler for events that carry an arbitrary object.
/// </summary>
public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);
