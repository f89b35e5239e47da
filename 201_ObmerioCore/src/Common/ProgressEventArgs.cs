namespace Obmerio.Core.Common;

/// <summary>
/// This is the handler for progress reporting events.
/// </summary>
public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
