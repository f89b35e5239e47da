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
    Notification,
    // Further types the callers show; Msg maps Default and Textual, the rest show as plain toasts.
    Alert, Info, Question, SuccessAndClose, Default, Textual
}
