namespace Obmerio.Core.Common;

/// <summary>
/// This is the handler used by ICurrentUser.LoginFailed among others.
/// </summary>
public delegate void MessageEventHandler(object sender, MessageEventArgs e);
