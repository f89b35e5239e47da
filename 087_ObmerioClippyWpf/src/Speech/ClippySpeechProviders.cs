/*
 * Lists what the local machine offers for speech, and runs command recognition on the Windows
 * recognizer. The static providers return enabled synthesizer voices, WinMM input and output
 * devices, and recognizer cultures for a chosen engine. WindowsSpeechRecognitionDriver builds a
 * grammar from the command phrases and listens continuously on the default input. It raises one
 * event for every recognized text and another when the text maps to a command. StartAsync stops
 * any running recognizer first, and StopAsync or DisposeAsync tears it down.
 */
using System.Globalization;
using System.Speech.Recognition;
using System.Speech.Synthesis;
using NAudio.Wave;

namespace Obmerio.Clippy.Wpf;

public sealed record ClippySpeechVoice(string Name, string CultureName);

public sealed record ClippyAudioDevice(int DeviceNumber, string Name);

/// <summary>
/// Installed voices of the Windows speech synthesizer.
/// </summary>
public static class ClippySpeechVoiceProvider
{
    public static IReadOnlyList<ClippySpeechVoice> GetInstalledVoices()
    {
        // The synthesizer is disposed on return; ToArray runs the query before that happens.
        using var synthesizer = new SpeechSynthesizer();
        return synthesizer.GetInstalledVoices()
            .Where(voice => voice.Enabled)
            .Select(voice => new ClippySpeechVoice(voice.VoiceInfo.Name, voice.VoiceInfo.Culture.Name))
            .ToArray();
    }
}

/// <summary>
/// Audio input and output devices (WinMM device numbers).
/// </summary>
public static class ClippyAudioDeviceProvider
{
    /// <summary>
    /// Device numbers are indexes from 0 to DeviceCount minus one; with no devices the list is
    /// empty.
    /// </summary>
    public static IReadOnlyList<ClippyAudioDevice> GetInputDevices() =>
        Enumerable.Range(0, WaveInEvent.DeviceCount).Select(i => new ClippyAudioDevice(i, WaveInEvent.GetCapabilities(i).ProductName)).ToArray();

    public static IReadOnlyList<ClippyAudioDevice> GetOutputDevices() =>
        Enumerable.Range(0, WaveOut.DeviceCount).Select(i => new ClippyAudioDevice(i, WaveOut.GetCapabilities(i).ProductName)).ToArray();
}

/// <summary>
/// Languages each recognition engine can listen in; only the Windows recognizers are installed
/// locally, the Azure and Vosk engines have no recognizer here.
/// </summary>
public static class ClippySpeechRecognitionProvider
{
    /// <summary>
    /// Any engine other than WindowsSpeech yields an empty list.
    /// </summary>
    public static IReadOnlyList<ClippySpeechRecognitionLanguage> GetAvailableLanguages(ClippySpeechRecognitionEngine engine) =>
        engine == ClippySpeechRecognitionEngine.WindowsSpeech
            ? SpeechRecognitionEngine.InstalledRecognizers()
                .Select(recognizer => new ClippySpeechRecognitionLanguage(recognizer.Culture.Name, recognizer.Culture.DisplayName))
                .ToArray()
            : [];
}

/// <summary>
/// <see cref="IClippySpeechRecognitionDriver"/> over the Windows speech recognizer: listens on the
/// default audio input for the command phrases.
/// </summary>
public sealed class WindowsSpeechRecognitionDriver : IClippySpeechRecognitionDriver
{
    private SpeechRecognitionEngine? engine;

    public event EventHandler<ClippySpeechRecognizedEventArgs>? SpeechRecognized;
    public event EventHandler<ClippySpeechRecognitionEventArgs>? CommandRecognized;
    public event EventHandler<ClippySpeechRecognitionErrorEventArgs>? Error;

    /// <summary>
    /// True from a successful start until StopAsync clears the field.
    /// </summary>
    public bool IsListening => engine is not null;

    public async Task StartAsync(IEnumerable<ClippySpeechCommand> commands, ClippySpeechRecognitionOptions options, CancellationToken cancellationToken = default)
    {
        if (options.Engine != ClippySpeechRecognitionEngine.WindowsSpeech)
            throw new PlatformNotSupportedException($"The {options.Engine} speech recognition engine is not available.");

        // A second start replaces the running recognizer rather than adding another.
        await StopAsync(cancellationToken);
        cancellationToken.ThrowIfCancellationRequested();

        // Each phrase leads to its command; a phrase listed under two commands keeps the first.
        var commandByPhrase = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
        foreach (var command in commands)
            foreach (var phrase in command.Phrases)
                commandByPhrase.TryAdd(phrase, command.CommandName);
        // Checked after deduplication, so commands with no phrases fail here, after the earlier
        // recognizer has already been stopped.
        if (commandByPhrase.Count == 0)
            throw new ArgumentException("No speech command phrases were given.", nameof(commands));

        // A blank culture takes the system's default recognizer.
        var recognizer = string.IsNullOrWhiteSpace(options.CultureName)
            ? new SpeechRecognitionEngine()
            : new SpeechRecognitionEngine(new CultureInfo(options.CultureName));
        try
        {
            // The grammar is built in the recognizer's own culture and holds only the dictionary's
            // phrases.
            recognizer.LoadGrammar(new Grammar(new GrammarBuilder(new Choices([.. commandByPhrase.Keys])) { Culture = recognizer.RecognizerInfo.Culture }));
            recognizer.SetInputToDefaultAudioDevice();
            recognizer.SpeechRecognized += (_, e) =>
            {
                SpeechRecognized?.Invoke(this, new ClippySpeechRecognizedEventArgs(e.Result.Text));
                // SpeechRecognized fires for every result; CommandRecognized fires only when the
                // text matches a phrase, ignoring case as the dictionary does.
                if (commandByPhrase.TryGetValue(e.Result.Text, out var commandName))
                    CommandRecognized?.Invoke(this, new ClippySpeechRecognitionEventArgs(commandName, e.Result.Text));
            };
            recognizer.RecognizeCompleted += (_, e) =>
            {
                // Only a completion that carries an error is reported; an ordinary end raises
                // nothing.
                if (e.Error is not null)
                    Error?.Invoke(this, new ClippySpeechRecognitionErrorEventArgs(e.Error.Message));
            };
            // Multiple keeps listening after each result until it is cancelled.
            recognizer.RecognizeAsync(RecognizeMode.Multiple);
        }
        catch
        {
            // On any setup failure the new recognizer is released and the field stays as it was,
            // so IsListening stays false.
            recognizer.Dispose();
            throw;
        }
        engine = recognizer;
    }

    public Task StopAsync(CancellationToken cancellationToken = default)
    {
        // Exchange takes the recognizer and clears the field in one step, so two overlapping stops
        // cannot both dispose it.
        var recognizer = Interlocked.Exchange(ref engine, null);
        if (recognizer is not null)
        {
            // Cancels at once rather than waiting for the current phrase to finish.
            recognizer.RecognizeAsyncCancel();
            recognizer.Dispose();
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// Disposing only stops the recognizer.
    /// </summary>
    public async ValueTask DisposeAsync() => await StopAsync();
}
