namespace Obmerio.Core.Common;

/// <summary>
/// This is the handler signature for help requests raised by views.
/// </summary>
public delegate void HelpRequestEventHandler(object sender, HelpRequestEventArgs e);
