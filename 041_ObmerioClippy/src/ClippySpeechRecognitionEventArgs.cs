namespace Obmerio.Clippy;

/// <summary>
/// Base of the recognition events: the session and the run (epoch) within it that raised them, so
/// stale events from an earlier run can be told apart.
/// </summary>
public abstract class ClippySpeechRecognitionSessionEventArgs : EventArgs
{
    protected ClippySpeechRecognitionSessionEventArgs(Guid sessionId, long recognitionEpoch)
    {
        SessionId = sessionId;
        RecognitionEpoch = recognitionEpoch;
    }

    public Guid SessionId { get; }

    public long RecognitionEpoch { get; }
}

/// <summary>
/// Raised for any recognized speech.
/// </summary>
public sealed class ClippySpeechRecognizedEventArgs(string recognizedText, Guid sessionId = default, long recognitionEpoch = 0)
    : ClippySpeechRecognitionSessionEventArgs(sessionId, recognitionEpoch)
{
    public string RecognizedText { get; } = recognizedText;
}

/// <summary>
/// Raised when recognized speech matches one of the configured commands.
/// </summary>
public sealed class ClippySpeechRecognitionEventArgs(string commandName, string recognizedText, Guid sessionId = default, long recognitionEpoch = 0)
    : ClippySpeechRecognitionSessionEventArgs(sessionId, recognitionEpoch)
{
    public string CommandName { get; } = commandName;

    public string RecognizedText { get; } = recognizedText;
}

/// <summary>
/// Raised when recognition fails; an empty session and epoch 0 mean it belongs to no run.
/// </summary>
public sealed class ClippySpeechRecognitionErrorEventArgs(string message, Guid sessionId = default, long recognitionEpoch = 0)
    : ClippySpeechRecognitionSessionEventArgs(sessionId, recognitionEpoch)
{
    public string Message { get; } = message;
}
