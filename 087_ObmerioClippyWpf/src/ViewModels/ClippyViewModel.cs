/*
 * Holds a character window's bindable state and drives its speech balloon and spoken output. Say
 * puts text or an element in the balloon and, when given a delay, arms a one-shot DispatcherTimer
 * that closes it. String messages are also spoken when IsSpeechEnabled is set: they are
 * synthesized into memory on a worker thread, then played through NAudio, with start, stop and
 * error reported by events. The listening command only forwards to the ListeningToggleRequested
 * handler, and the hosting window calls NotifyClosed to raise Closed.
 */
using System.IO;
using System.Speech.Synthesis;
using System.Windows;
using System.Windows.Threading;
using DevExpress.Mvvm;
using NAudio.Wave;

namespace Obmerio.Clippy.Wpf.ViewModels;

/// <summary>
/// State of a character window: speech balloon, spoken output through the Windows speech
/// synthesizer and the listening toggle. The character's sprite sheet is not shipped, so it has no
/// animations to play.
/// </summary>
public sealed class ClippyViewModel : Obmerio.Core.ViewModels.BindableBase
{
    private readonly Dictionary<Types.AnimationMode, string> activeAnimations = new();
    /// <summary>
    /// One-shot dismissal timer for the balloon: its Tick handler stops it before closing the
    /// balloon, and each timed Say sets a new interval and restarts it.
    /// </summary>
    private readonly DispatcherTimer balloonTimer = new();
    private Types.SpeechLanguage? speechLanguage;
    private bool isSpeechEnabled;
    /// <summary>
    /// -1 selects the NAudio wave mapper, the system default output, until another device number is
    /// set.
    /// </summary>
    private int speechOutputDeviceNumber = -1;
    private bool isListeningEnabled;
    private bool canToggleListening;
    private bool isVisible;
    private bool isBalloonOpen;
    private object? balloonContent;
    private string? recognizedText;
    /// <summary>
    /// Counts spoken outputs; each SpeakAsync call takes the next value and hands it back through
    /// SpeechOutputStopped.
    /// </summary>
    private long speechOutputGeneration;

    public delegate void AnimationCompletedEventHandler(ClippyViewModel sender, string animationName, Types.AnimationMode mode);

    public event AnimationCompletedEventHandler? OnAnimationCompleted;
    public event Action? SpeechOutputStarted;
    public event Action<long>? SpeechOutputStopped;
    public event EventHandler<ClippySpeechRecognitionErrorEventArgs>? SpeechOutputError;
    public event Action? Closed;
    public event Func<Task>? ListeningToggleRequested;

    public ClippyViewModel(Character character)
    {
        Character = character;
        InstalledSpeechLanguages = GetInstalledSpeechLanguages();
        // With no installed voice this stays null, and SpeakAsync then skips SelectVoice and uses
        // the synthesizer's default voice.
        speechLanguage = InstalledSpeechLanguages.FirstOrDefault();
        balloonTimer.Tick += (_, _) =>
        {
            balloonTimer.Stop();
            IsBalloonOpen = false;
        };
        // Whether the command can execute follows CanToggleListening; with no
        // ListeningToggleRequested handler attached, executing it does nothing.
        ToggleListeningCommand = new AsyncCommand(async () =>
        {
            if (ListeningToggleRequested is { } handler)
                await handler();
        }, () => CanToggleListening);
    }

    public Character Character { get; }

    public IReadOnlyList<Types.SpeechLanguage> InstalledSpeechLanguages { get; }

    public IReadOnlyCollection<string> AnimationNames { get; } = Array.Empty<string>();

    public Types.SpeechLanguage? SpeechLanguage { get => speechLanguage; set => SetProperty(ref speechLanguage, value); }

    public bool IsSpeechEnabled { get => isSpeechEnabled; set => SetProperty(ref isSpeechEnabled, value); }

    public int SpeechOutputDeviceNumber { get => speechOutputDeviceNumber; set => SetProperty(ref speechOutputDeviceNumber, value); }

    public bool IsListeningEnabled { get => isListeningEnabled; set => SetProperty(ref isListeningEnabled, value); }

    public bool CanToggleListening { get => canToggleListening; set => SetProperty(ref canToggleListening, value); }

    public bool IsVisible { get => isVisible; private set => SetProperty(ref isVisible, value); }

    public bool IsBalloonOpen { get => isBalloonOpen; set => SetProperty(ref isBalloonOpen, value); }

    public object? BalloonContent { get => balloonContent; private set => SetProperty(ref balloonContent, value); }

    public string? RecognizedText { get => recognizedText; private set => SetProperty(ref recognizedText, value); }

    public IAsyncCommand ToggleListeningCommand { get; }

    public string GetActiveAnimation(Types.AnimationMode mode) => activeAnimations.GetValueOrDefault(mode, string.Empty);

    /// <summary>
    /// Plays a named animation; false when the character has no such animation.
    /// </summary>
    public bool PlayAnimation(string animationName, Types.AnimationMode mode)
    {
        // Unknown names are rejected before the mode's entry changes, so GetActiveAnimation keeps
        // returning the previous name.
        if (!AnimationNames.Contains(animationName))
            return false;

        activeAnimations[mode] = animationName;
        OnAnimationCompleted?.Invoke(this, animationName, mode);
        return true;
    }

    public void Show() => IsVisible = true;

    public void Hide(Action onHidden)
    {
        IsBalloonOpen = false;
        IsVisible = false;
        onHidden();
    }

    public void OnSpeechRecognized(string text) => RecognizedText = text;

    public void OnListeningStopped() => RecognizedText = null;

    public void NotifyClosed() => Closed?.Invoke();

    public void Say(string message, TimeSpan dismissAfter)
    {
        Say((object)message, dismissAfter);
        // The task is not awaited; SpeakAsync catches synthesis and playback exceptions itself and
        // reports them through SpeechOutputError.
        if (IsSpeechEnabled)
            _ = SpeakAsync(message);
    }

    public void Say(FrameworkElement content, TimeSpan? dismissAfter = null) => Say((object)content, dismissAfter);

    private void Say(object content, TimeSpan? dismissAfter)
    {
        // Stopping first keeps an earlier message's pending dismissal from closing this balloon
        // early; with no delay the balloon stays open until it is hidden or a timed message
        // replaces it.
        balloonTimer.Stop();
        BalloonContent = content;
        IsBalloonOpen = true;
        if (dismissAfter is { } delay)
        {
            balloonTimer.Interval = delay;
            balloonTimer.Start();
        }
    }

    /// <summary>
    /// Synthesizes the text with the selected voice and plays it on the selected output device.
    /// </summary>
    private async Task SpeakAsync(string text)
    {
        // Interlocked gives overlapping calls distinct numbers, e.g. two messages said back to
        // back get 1 and 2, and each stop event carries its own call's number.
        var generation = Interlocked.Increment(ref speechOutputGeneration);
        SpeechOutputStarted?.Invoke();
        try
        {
            var voiceName = SpeechLanguage?.VoiceName;
            using var wave = new MemoryStream();
            // Speak blocks until the whole text is rendered, so synthesis runs on a worker thread;
            // the voice name is read beforehand on the calling thread.
            await Task.Run(() =>
            {
                using var synthesizer = new SpeechSynthesizer();
                if (!string.IsNullOrEmpty(voiceName))
                    synthesizer.SelectVoice(voiceName);
                synthesizer.SetOutputToWaveStream(wave);
                synthesizer.Speak(text);
            });
            // The synthesizer leaves the stream positioned at its end; rewinding lets
            // WaveFileReader read the WAV header from the start.
            wave.Position = 0;
            using var reader = new WaveFileReader(wave);
            using var output = new WaveOutEvent { DeviceNumber = SpeechOutputDeviceNumber };
            var stopped = new TaskCompletionSource<StoppedEventArgs>(TaskCreationOptions.RunContinuationsAsynchronously);
            output.PlaybackStopped += (_, e) => stopped.TrySetResult(e);
            output.Init(reader);
            output.Play();
            // A playback error arrives in the event args instead of being thrown; rethrowing it
            // sends it to the same handler as synthesis errors.
            if ((await stopped.Task).Exception is { } playbackError)
                throw playbackError;
        }
        catch (Exception exception)
        {
            SpeechOutputError?.Invoke(this, new ClippySpeechRecognitionErrorEventArgs(exception.Message));
        }
        finally
        {
            // Once the try block is entered, the stop event is raised even after an error, so it
            // pairs with the earlier start event.
            SpeechOutputStopped?.Invoke(generation);
        }
    }

    private static IReadOnlyList<Types.SpeechLanguage> GetInstalledSpeechLanguages()
    {
        try
        {
            return ClippySpeechVoiceProvider.GetInstalledVoices().Select(voice => new Types.SpeechLanguage(voice.Name, voice.CultureName)).ToArray();
        }
        catch (PlatformNotSupportedException)
        {
            // Where the speech API is unavailable the list is empty, which leaves SpeechLanguage
            // null.
            return Array.Empty<Types.SpeechLanguage>();
        }
    }
}
