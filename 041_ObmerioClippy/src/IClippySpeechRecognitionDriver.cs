namespace Obmerio.Clippy;

/// <summary>
/// Represents a driver capable of recognizing speech input and triggering commands based on detected speech patterns.
/// </summary>
/// <remarks>Implementations of this interface provide asynchronous speech recognition functionality, typically
/// leveraging platform-specific speech engines. Commands are specified as collections of <see
/// cref="ClippySpeechCommand"/> objects, each containing speech patterns that can initiate command execution. The
/// interface supports event-driven recognition, notifying consumers when speech is recognized or when a command is
/// triggered. This abstraction allows for interchangeable speech recognition backends within a speech-driven
/// application.</remarks>
public interface IClippySpeechRecognitionDriver : IAsyncDisposable
{
    /// <summary>
    /// Occurs when a speech segment is recognized during speech recognition.
    /// </summary>
    /// <remarks>Subscribe to this event to receive notifications whenever new speech is recognized, such as
    /// for real-time transcription or voice command processing. Unsubscribe from the event when it is no longer needed to
    /// avoid memory leaks.</remarks>
    event EventHandler<ClippySpeechRecognizedEventArgs>? SpeechRecognized;

    /// <summary>
    /// Occurs when a command is recognized during speech processing.
    /// </summary>
    event EventHandler<ClippySpeechRecognitionEventArgs>? CommandRecognized;

    /// <summary>
    /// Occurs when an error is encountered during speech recognition.
    /// </summary>
    event EventHandler<ClippySpeechRecognitionErrorEventArgs>? Error;

    /// <summary>
    /// Gets a value indicating whether the speech recognizer is actively listening for input.
    /// </summary>
    bool IsListening { get; }

    /// <summary>
    /// Starts listening for speech and recognizes any configured speech commands until stopped.
    /// </summary>
    /// <param name="commands">The collection of speech commands to be recognized during the listening session.</param>
    /// <param name="options">The options that control speech recognition behavior.</param>
    /// <param name="cancellationToken">A cancellation token that can be used to cancel the listening operation.</param>
    Task StartAsync(IEnumerable<ClippySpeechCommand> commands, ClippySpeechRecognitionOptions options, CancellationToken cancellationToken = default);

    /// <summary>
    /// Stops the asynchronous speech recognition operation.
    /// </summary>
    Task StopAsync(CancellationToken cancellationToken = default);
}
