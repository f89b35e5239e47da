namespace Obmerio.Core.Common;

/// <summary>
/// This is the handler used by ICurrentUser.LoginFailed among others.
/// </summary>
public delegate void MessageEventHandler(object sender, MessageEventArgs e);

/// <summary>
/// A message to show: its type, optional title, text, the exception behind it and, for errors,
/// the callback run once the message box closes.
/// </summary>
public class MessageEventArgs : EventArgs
{
    public MessageTypes MessageType { get; }
    public string? Title { get; }
    public string? Message { get; }
    public Exception? Exception { get; }
    public EventHandler<WindowClosedEventArgs>? Closed { get; }

    public MessageEventArgs(MessageTypes messageType, string? message, string? title = null, Exception? ex = null)
    {
        MessageType = messageType;
        Message = message;
        Title = title;
        Exception = ex;
    }

    public MessageEventArgs(string? title, string? message, Exception? exception, EventHandler<WindowClosedEventArgs>? closed = null)
        : this(MessageTypes.Error, message, title, exception)
    {
        Closed = closed;
    }

    public MessageEventArgs(string? message, Exception? exception)
        : this(MessageTypes.Error, message, null, exception)
    {
    }

    public MessageEventArgs(Exception exception)
        : this(MessageTypes.Error, exception.Message, null, exception)
    {
    }
}
