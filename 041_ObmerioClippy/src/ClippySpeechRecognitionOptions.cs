namespace Obmerio.Clippy;

/// <summary>
/// The speech recognition back ends a driver can use.
/// </summary>
public enum ClippySpeechRecognitionEngine
{
    WindowsSpeech,
    Azure,
    Vosk
}

/// <summary>
/// Settings of one speech recognition session.
/// </summary>
public sealed class ClippySpeechRecognitionOptions
{
    public ClippySpeechRecognitionEngine Engine { get; init; }

    /// <summary>
    /// Recognition language, e.g. tr-TR.
    /// </summary>
    public string CultureName { get; init; } = string.Empty;

    /// <summary>
    /// -1 selects the default input device.
    /// </summary>
    public int MicrophoneDeviceNumber { get; init; } = -1;

    public string? AzureRegion { get; init; }

    public string? VoskModelPath { get; init; }
}
