namespace Obmerio.Clippy.Wpf;

/// <summary>
/// Runs a recognition driver for one character. Every event is stamped with the current session
/// and epoch; a stop, restart or the character's own speech output starts a new epoch, so events
/// that arrive late are recognised as stale.
/// </summary>
public sealed class ClippySpeechRecognitionService : IAsyncDisposable
{
    private readonly IClippySpeechRecognitionDriver driver;
    private Guid sessionId;
    private long epoch;
    private long speechOutputGeneration;
    private bool isSpeaking;

    public event EventHandler<ClippySpeechRecognizedEventArgs>? SpeechRecognized;
    public event EventHandler<ClippySpeechRecognitionEventArgs>? CommandRecognized;
    public event EventHandler<ClippySpeechRecognitionErrorEventArgs>? Error;

    public ClippySpeechRecognitionService(IClippySpeechRecognitionDriver? driver = null)
    {
        this.driver = driver ?? new WindowsSpeechRecognitionDriver();
        this.driver.SpeechRecognized += (_, e) =>
            SpeechRecognized?.Invoke(this, new ClippySpeechRecognizedEventArgs(e.RecognizedText, sessionId, Volatile.Read(ref epoch)));
        this.driver.CommandRecognized += (_, e) =>
            CommandRecognized?.Invoke(this, new ClippySpeechRecognitionEventArgs(e.CommandName, e.RecognizedText, sessionId, Volatile.Read(ref epoch)));
        this.driver.Error += (_, e) =>
            Error?.Invoke(this, new ClippySpeechRecognitionErrorEventArgs(e.Message, sessionId, Volatile.Read(ref epoch)));
    }

    public bool IsListening => driver.IsListening;

    public async Task StartAsync(IEnumerable<ClippySpeechCommand> commands, ClippySpeechRecognitionOptions options, CancellationToken cancellationToken = default)
    {
        await StopAsync(cancellationToken).ConfigureAwait(false);
        await driver.StartAsync(commands, options, cancellationToken).ConfigureAwait(false);
        sessionId = Guid.NewGuid();
        Interlocked.Increment(ref epoch);
    }

    public async Task StopAsync(CancellationToken cancellationToken = default)
    {
        sessionId = Guid.Empty;
        Interlocked.Increment(ref epoch);
        await driver.StopAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// While the character speaks, what the microphone hears is its own voice.
    /// </summary>
    public void BeginSpeechOutput()
    {
        Interlocked.Increment(ref speechOutputGeneration);
        isSpeaking = true;
        Interlocked.Increment(ref epoch);
    }

    /// <summary>
    /// Ends the speech output of that generation; an older generation ending leaves a newer output running.
    /// </summary>
    public Task EndSpeechOutputAsync(long generation)
    {
        if (Interlocked.Read(ref speechOutputGeneration) == generation)
        {
            isSpeaking = false;
            Interlocked.Increment(ref epoch);
        }
        return Task.CompletedTask;
    }

    public bool IsCurrentRecognition(ClippySpeechRecognitionSessionEventArgs e) =>
        !isSpeaking && IsCurrentSession(e);

    public bool CanExecuteSpeechCommand(ClippySpeechRecognitionEventArgs e) => IsCurrentRecognition(e);

    public bool IsCurrentSpeechRecognitionError(ClippySpeechRecognitionErrorEventArgs e) => IsCurrentSession(e);

    private bool IsCurrentSession(ClippySpeechRecognitionSessionEventArgs e) =>
        sessionId != Guid.Empty && e.SessionId == sessionId && e.RecognitionEpoch == Interlocked.Read(ref epoch);

    public async ValueTask DisposeAsync()
    {
        await StopAsync().ConfigureAwait(false);
        await driver.DisposeAsync().ConfigureAwait(false);
    }
}
