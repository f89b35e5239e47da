namespace Obmerio.Core.Common;

/// <summary>
/// Message types.
/// </summary>
public enum MessageTypes
{
    /// <summary>
    /// None is the zero value and therefore the default.
    /// </summary>
    None,
    Error,
    Warning,
    Information,
    Success,
    Notification
}
