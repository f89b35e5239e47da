using System.Windows;
using Obmerio.Clippy.Wpf.ViewModels;
using Obmerio.Clippy.Wpf.Views;

namespace Obmerio.Clippy.Wpf;

/// <summary>
/// Represents an instance of a clippy character on a user's screen.
/// </summary>
public class ClippyCharacter
{
    private readonly ClippyControl m_control;
    private readonly ClippyViewModel m_viewModel;
    private readonly ClippySpeechRecognitionService m_speechRecognitionService;
    private ClippySpeechCommand[]? m_commands;
    private ClippySpeechRecognitionOptions? m_recognitionOptions;
    /// <summary>
    /// Holds 0 while open and 1 once closed. It is only ever set by Interlocked.Exchange and read
    /// with Volatile.Read, so recognition callbacks on other threads see the close.
    /// </summary>
    private int m_closed;

    /// <summary>
    /// The character type of the clippy character.
    /// </summary>
    public Character CharacterType { get; }

    /// <summary>
    /// All the speech languages that the character can use.
    /// </summary>
    public IReadOnlyList<Types.SpeechLanguage> InstalledSpeechLanguages { get => m_viewModel.InstalledSpeechLanguages; }

    /// <summary>
    /// Gets the active animation of a specific mode.
    /// </summary>
    /// <param name="mode">The mode at which to get the active animation from.</param>
    /// <returns>The name of the animation that is currently active at a given mode.</returns>
    public string GetActiveAnimation(Types.AnimationMode mode)
    {
        return m_viewModel.GetActiveAnimation(mode);
    }

    /// <summary>
    /// Returns a readonly collection of all the animations that this character has that are able to be played.
    /// </summary>
    public IReadOnlyCollection<string> AnimationNames { get => m_viewModel.AnimationNames; }

    /// <summary>
    /// Gets or sets the spoken language of the clippy character.
    /// </summary>
    public Types.SpeechLanguage SpeechLanguage
    {
        get => m_viewModel.SpeechLanguage;
        set => m_viewModel.SpeechLanguage = value;
    }

    /// <summary>
    /// Gets or sets if speech is enabled for the clippy character.
    /// </summary>
    public bool IsSpeechEnabled
    {
        get => m_viewModel.IsSpeechEnabled;
        set => m_viewModel.IsSpeechEnabled = value;
    }

    /// <summary>
    /// Gets or sets the output speech device number for the clippy character.
    /// </summary>
    public int SpeechOutputDeviceNumber
    {
        get => m_viewModel.SpeechOutputDeviceNumber;
        set => m_viewModel.SpeechOutputDeviceNumber = value;
    }

    /// <summary>
    /// Gets if speech recognition is currently enabled and capturing.
    /// </summary>
    public bool IsListening => Volatile.Read(ref m_closed) == 0 &&
                               m_speechRecognitionService.IsListening;

    /// <summary>
    /// Determines whether the character may execute a recognized command.
    /// </summary>
    /// <param name="e">The recognition event to validate.</param>
    /// <returns><see langword="true" /> when the event belongs to the current session and epoch.</returns>
    public bool CanExecuteSpeechCommand(ClippySpeechRecognitionEventArgs e)
    {
        // A command is accepted only while the character is open and the service accepts the event
        // for its current session.
        return Volatile.Read(ref m_closed) == 0 &&
               m_speechRecognitionService.CanExecuteSpeechCommand(e);
    }

    /// <summary>
    /// Determines whether a recognition error belongs to the current live service.
    /// </summary>
    /// <param name="e">The recognition error to validate.</param>
    /// <returns><see langword="true"/> when the error may be consumed.</returns>
    public bool IsCurrentSpeechRecognitionError(ClippySpeechRecognitionErrorEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e);
        // An error with an empty session and epoch 0 is not tied to any recognition run, so it
        // passes whenever the character is open. Any other error must match the live service.
        return Volatile.Read(ref m_closed) == 0 &&
               ((e.SessionId == Guid.Empty && e.RecognitionEpoch == 0) ||
                m_speechRecognitionService.IsCurrentSpeechRecognitionError(e));
    }

    /// <summary>
    /// The event handler for double clicking the clippy character.
    /// </summary>
    public delegate void ClippyCharacterEventHandler(ClippyCharacter sender);

    /// <summary>
    /// Fires when the character is double clicked.
    /// </summary>
    public event ClippyCharacterEventHandler? OnDoubleClick;

    /// <summary>
    /// The event handler for animation completed events on the clippy character.
    /// </summary>
    public delegate void ClippyCharacterAnimationCompletedEventHandler(ClippyCharacter sender, string animationName, Types.AnimationMode mode);

    /// <summary>
    /// Fires when an animation on the character has completed.
    /// </summary>
    public event ClippyCharacterAnimationCompletedEventHandler? OnAnimationCompleted;

    /// <summary>
    /// The event handler for location changed events on the clippy character.
    /// </summary>
    public delegate void ClippyCharacterLocationEventHandler(ClippyCharacter sender, Point location);

    private Point m_location;

    /// <summary>
    /// Fires when the location of the clippy character changes.
    /// </summary>
    public event ClippyCharacterLocationEventHandler? OnLocationChanged;

    /// <summary>
    /// Fires when a speech command is recognized.
    /// </summary>
    public event EventHandler<ClippySpeechRecognitionEventArgs>? SpeechCommandRecognized;

    /// <summary>
    /// Fires when a speech command is recognized and provides the full recognized text.
    /// </summary>
    public event EventHandler<ClippySpeechRecognizedEventArgs>? SpeechRecognized;

    /// <summary>
    /// Fires when speech recognition fails.
    /// </summary>
    public event EventHandler<ClippySpeechRecognitionErrorEventArgs>? SpeechRecognitionError;

    /// <summary>
    /// Gets or sets the location of the clippy character.
    /// </summary>
    public Point Location
    {
        get => m_location;
        set
        {
            if (m_location != value)
            {
                m_location = value;
                // The field updates at once, but the window moves later on its own dispatcher. The
                // lambda reads m_location when it runs, so quick successive sets all apply the
                // latest value.
                m_control.Dispatcher.InvokeAsync(() =>
                {
                    m_control.Left = m_location.X;
                    m_control.Top = m_location.Y;
                });
            }
        }
    }

    /// <summary>
    /// Creates a new instance of the <see cref="ClippyCharacter"/> class for a type of clippy character.
    /// </summary>
    /// <param name="character">The type of character for this character instance.</param>
    public ClippyCharacter(Character character, ClippySettingsModel? settings = null)
    {
        m_speechRecognitionService = new ClippySpeechRecognitionService();
        CharacterType = character;
        m_viewModel = new ClippyViewModel(character);
        // Speech output start and stop are forwarded to the recognition service. The stop
        // generation number is passed on unchanged.
        m_viewModel.SpeechOutputStarted += m_speechRecognitionService.BeginSpeechOutput;
        m_viewModel.SpeechOutputStopped += HandleSpeechOutputStopped;
        m_viewModel.SpeechOutputError += HandleSpeechRecognitionError;
        m_viewModel.Closed += HandleClosed;
        m_viewModel.ListeningToggleRequested += ToggleListeningAsync;
        m_speechRecognitionService.SpeechRecognized += HandleSpeechRecognized;
        m_speechRecognitionService.CommandRecognized += HandleSpeechCommandRecognized;
        m_speechRecognitionService.Error += HandleSpeechRecognitionError;
        // ApplySettings only touches the view model, so it can run before the control exists.
        // Anything that uses m_control, such as Location, must not run before the control is
        // created below.
        if (settings is not null)
        {
            ApplySettings(settings);
        }
        m_viewModel.OnAnimationCompleted += HandleAnimationCompleted;
        m_control = new ClippyControl(m_viewModel);
        m_control.OnDoubleClick += HandleDoubleClick;
        m_control.LocationChanged += HandleLocationChanged;
    }

    /// <summary>
    /// Applies persisted settings to the live character.
    /// </summary>
    /// <param name="settings">The settings to apply.</param>
    public void ApplySettings(ClippySettingsModel settings)
    {
        ArgumentNullException.ThrowIfNull(settings);
        IsSpeechEnabled = settings.IsSpeechEnabled;
        SpeechOutputDeviceNumber = settings.SpeakerDeviceNumber;
        // Prefers a voice matching both saved voice name and culture, then any voice with that
        // name, ignoring case. If neither is installed, the current language is kept.
        if ((
            InstalledSpeechLanguages.FirstOrDefault(
                language => string.Equals(language.VoiceName, settings.SpeechVoiceName, StringComparison.OrdinalIgnoreCase) &&
                            string.Equals(language.CultureName, settings.SpeechLanguage, StringComparison.OrdinalIgnoreCase)) ??
            InstalledSpeechLanguages.FirstOrDefault(
                language => string.Equals(language.VoiceName, settings.SpeechVoiceName, StringComparison.OrdinalIgnoreCase)))
            is Types.SpeechLanguage speechLanguage)
        {
            SpeechLanguage = speechLanguage;
        }
    }

    private void HandleAnimationCompleted(ClippyViewModel sender, string animationName, Types.AnimationMode mode)
    {
        OnAnimationCompleted?.Invoke(this, animationName, mode);
    }

    private void HandleLocationChanged(object? sender, EventArgs e)
    {
        // Moves from the window write the field directly, bypassing the setter, so no move is
        // queued back to the window.
        m_location = new Point(m_control.Left, m_control.Top);
        OnLocationChanged?.Invoke(this, m_location);
    }

    private void HandleDoubleClick(ClippyControl control, ClippyViewModel viewModel)
    {
        OnDoubleClick?.Invoke(this);
    }

    private void HandleSpeechRecognized(object? sender, ClippySpeechRecognizedEventArgs e)
    {
        // Ignores events from any other service, events after close, and events from a stale
        // recognition run.
        if (!ReferenceEquals(sender, m_speechRecognitionService) ||
            Volatile.Read(ref m_closed) != 0 ||
            !m_speechRecognitionService.IsCurrentRecognition(e))
        {
            return;
        }

        m_control.Dispatcher.InvokeAsync(() =>
        {
            // Checked again on the UI thread because a close or a new run may happen after the
            // work was queued.
            if (Volatile.Read(ref m_closed) == 0 &&
                m_speechRecognitionService.IsCurrentRecognition(e))
            {
                m_viewModel.OnSpeechRecognized(e.RecognizedText);
            }
        });
        // Raised without waiting for the queued view model update, so subscribers may see the text
        // before the view model does.
        SpeechRecognized?.Invoke(this, e);
    }

    private void HandleSpeechCommandRecognized(object? sender, ClippySpeechRecognitionEventArgs e)
    {
        if (ReferenceEquals(sender, m_speechRecognitionService) &&
            CanExecuteSpeechCommand(e))
        {
            SpeechCommandRecognized?.Invoke(this, e);
        }
    }

    private void HandleSpeechRecognitionError(object? sender, ClippySpeechRecognitionErrorEventArgs e)
    {
        if (IsCurrentSpeechRecognitionError(e))
        {
            SpeechRecognitionError?.Invoke(this, e);
        }
    }

    /// <summary>
    /// Shows the character in the desktop.
    /// </summary>
    public void Show()
    {
        m_control.Show();

        // Must set the location after showing.
        m_location = new Point(m_control.Left, m_control.Top);
        m_viewModel.Show();
    }

    /// <summary>
    /// Hides the character from the desktop.
    /// </summary>
    public void Hide()
    {
        // The window hides only after the view model finishes hiding, on the application
        // dispatcher.
        m_viewModel.Hide(() =>
        {
            Application.Current.Dispatcher?.InvokeAsync(() =>
            {
                m_control.Hide();
            });
        });
    }

    private void HandleSpeechOutputStopped(long generation)
    {
        _ = m_speechRecognitionService.EndSpeechOutputAsync(generation);
    }

    private void HandleClosed()
    {
        // Close and the view model's Closed event both arrive here. The exchange makes sure the
        // service is disposed only once.
        if (Interlocked.Exchange(ref m_closed, 1) == 0)
        {
            // Not awaited. A disposal failure is reported through the error event, not lost.
            _ = DisposeRecognitionAsync();
        }
    }

    private async Task DisposeRecognitionAsync()
    {
        try
        {
            await m_speechRecognitionService.DisposeAsync().ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            // Raised directly without the current-error filter, so it is delivered even though the
            // character is already closed.
            SpeechRecognitionError?.Invoke(this, new ClippySpeechRecognitionErrorEventArgs(exception.Message));
        }
    }

    /// <summary>
    /// Closes the character from the desktop.
    /// </summary>
    public void Close()
    {
        HandleClosed();
        m_control.SpeechPopup.IsOpen = false;
        m_control.Close();
    }

    /// <summary>
    /// Starts speech recognition for the supplied commands.
    /// </summary>
    /// <param name="commands">The commands that should trigger recognition.</param>
    /// <param name="options">The recognition options.</param>
    /// <param name="cancellationToken">The cancellation token to observe.</param>
    /// <returns>A task that completes when recognition has started.</returns>
    public async Task StartSpeechRecognitionAsync(
        IEnumerable<ClippySpeechCommand> commands,
        ClippySpeechRecognitionOptions options,
        CancellationToken cancellationToken = default)
    {
        // Commands are copied into an array once, so the service and a later toggle use the same
        // list.
        ObjectDisposedException.ThrowIf(Volatile.Read(ref m_closed) != 0, this);
        var commandList = commands.ToArray();
        await m_speechRecognitionService
            .StartAsync(commandList, options, cancellationToken)
            .ConfigureAwait(false);
        // Stored only after a successful start, so a failed start keeps the last working
        // configuration for toggling.
        m_commands = commandList;
        m_recognitionOptions = options;
        await m_control.Dispatcher.InvokeAsync(() =>
        {
            // Skipped if the character closed while starting.
            if (Volatile.Read(ref m_closed) == 0)
            {
                m_viewModel.IsListeningEnabled = true;
                m_viewModel.CanToggleListening = true;
            }
        });
    }

    private async Task ToggleListeningAsync()
    {
        try
        {
            // Decides by the view model's flag, not by the service's state.
            if (m_viewModel.IsListeningEnabled)
            {
                await StopSpeechRecognitionAsync();
            }
            else
            {
                // Turning listening back on needs an earlier StartSpeechRecognitionAsync call to
                // supply commands and options.
                var commands = m_commands ?? throw new InvalidOperationException(
                    "Speech commands have not been configured.");
                var options = m_recognitionOptions ?? throw new InvalidOperationException(
                    "Speech recognition has not been configured.");
                await StartSpeechRecognitionAsync(commands, options);
            }
        }
        catch (Exception exception)
        {
            // Failures are reported through the error event, not rethrown.
            SpeechRecognitionError?.Invoke(this, new ClippySpeechRecognitionErrorEventArgs(exception.Message));
        }
    }

    /// <summary>
    /// Stops speech recognition immediately.
    /// </summary>
    /// <param name="cancellationToken">The cancellation token to observe.</param>
    /// <returns>A task that completes when recognition has stopped.</returns>
    public async Task StopSpeechRecognitionAsync(
        CancellationToken cancellationToken = default)
    {
        await m_speechRecognitionService
            .StopAsync(cancellationToken)
            .ConfigureAwait(false);
        await m_control.Dispatcher.InvokeAsync(() =>
        {
            // The flag is cleared only if nothing is listening any more, so a start that finished
            // in between leaves it on.
            if (Volatile.Read(ref m_closed) == 0 && !IsListening)
            {
                m_viewModel.IsListeningEnabled = false;
                m_viewModel.OnListeningStopped();
            }
        });
    }

    /// <summary>
    /// Plays a specific animation at a given mode.
    /// </summary>
    /// <param name="animationName">The animation name.</param>
    /// <param name="mode">The mode at which the animation will play at.</param>
    /// <returns><see langword="true"/> if the animation exists and plays; otherwise, <see langword="false"/>.</returns>
    public bool PlayAnimation(string animationName, Types.AnimationMode mode)
    {
        return m_viewModel.PlayAnimation(animationName, mode);
    }

    /// <summary>
    /// Displays a say balloon to the user with a message and timed for a specific time to close.
    /// </summary>
    /// <param name="message">The message to display to the user.</param>
    /// <param name="dismissAfter">The time to dismiss the say balloon after.</param>
    public void Say(string message, TimeSpan dismissAfter)
    {
        m_viewModel.Say(message, dismissAfter);
    }

    /// <summary>
    /// Displays a say balloon to the user with any UI content and optionally a timed for a specific time to close.
    /// </summary>
    /// <param name="content">The UI content to display to the user.</param>
    /// <param name="dismissAfter">(optional) The time to dismiss the say balloon after.</param>
    public void Say(FrameworkElement content, TimeSpan? dismissAfter = null)
    {
        m_viewModel.Say(content, dismissAfter);
    }
}
