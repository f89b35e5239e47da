/*
 * Backs a settings view: it holds a ClippySettingsModel, copies it to and from the user settings
 * store, fills the voice, language, recognition-engine and audio-device lists, and runs a
 * microphone test and a speaker test. InitializeAsync loads the option lists and then corrects the
 * model's language, voice and recognition-language choices against them, while
 * OnModelPropertyChanged keeps dependent lists and flags in step with later model edits. The
 * microphone test keeps one NAudio capture in microphoneTest; its callbacks arrive off the UI
 * thread, are sent back through the dispatcher, and are ignored once that field no longer points
 * at their capture. Dispose stops both tests and detaches from the model.
 */
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Speech.Synthesis;
using System.Windows;
using NAudio.Wave;
using Obmerio.Core.Common;
using DevExpress.Mvvm;
using Obmerio.Core.ViewModels;
using Obmerio.Primitives.Helpers;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Clippy.Wpf.ViewModels;

/// <summary>
/// Clippy ayarları view modeli; ayarlar kullanıcı ayarları yöneticisi üzerinden okunur/yazılır.
/// </summary>
public sealed class ClippySettingsViewModel : SimpleViewModel<ClippySettingsModel>, ISettingsViewModel
{
    /// <summary>
    /// The running capture, or null when no microphone test is active; the dispatcher callbacks
    /// compare against it to drop events from a capture that was already stopped.
    /// </summary>
    private WaveInEvent? microphoneTest;
    /// <summary>
    /// Set only while TestSpeakerAsync is playing, so Dispose can stop playback early.
    /// </summary>
    private WaveOutEvent? speakerTest;
    private bool isMicrophoneTestRunning;
    private bool isSpeakerTestRunning;
    /// <summary>
    /// Peak level of the latest buffer as a percentage of full scale, reset to 0 whenever a test
    /// starts or stops.
    /// </summary>
    private double microphoneInputLevel;
    /// <summary>
    /// Unfiltered list of installed voices; AvailableSpeechVoices and AvailableSpeechLanguages are
    /// both derived from it.
    /// </summary>
    private IReadOnlyList<ClippySpeechVoice> availableSpeechVoices = Array.Empty<ClippySpeechVoice>();
    private IReadOnlyList<CodeDisplayName<string>> availableSpeechLanguages = Array.Empty<CodeDisplayName<string>>();
    private IReadOnlyList<CodeDisplayName<string>> availableSpeechRecognitionLanguages = Array.Empty<CodeDisplayName<string>>();
    private IReadOnlyList<CodeDisplayName<ClippySpeechRecognitionEngine>> availableSpeechRecognitionEngines =
        Array.Empty<CodeDisplayName<ClippySpeechRecognitionEngine>>();
    private IReadOnlyList<CodeDisplayName<int>> availableMicrophoneDevices = Array.Empty<CodeDisplayName<int>>();
    private IReadOnlyList<CodeDisplayName<int>> availableSpeakerDevices = Array.Empty<CodeDisplayName<int>>();
    private string audioTestStatus = string.Empty;

    /// <summary>
    /// Yüklü sentezleyici sesleri; seçilen konuşma diline göre süzülür.
    /// Dil boşsa tüm sesler gösterilir.
    /// </summary>
    public IReadOnlyList<ClippySpeechVoice> AvailableSpeechVoices =>
        availableSpeechVoices.Where(voice =>
                string.IsNullOrWhiteSpace(Model.SpeechLanguage) ||
                string.Equals(voice.CultureName, Model.SpeechLanguage, StringComparison.OrdinalIgnoreCase))
            .ToArray();

    /// <summary>
    /// Clippy sesinin kullanılacağı dil; dil ↔ ses karışmasın diye ayrı bir
    /// seçim olarak gösterilir.
    /// </summary>
    public IReadOnlyList<CodeDisplayName<string>> AvailableSpeechLanguages
    {
        get => availableSpeechLanguages;
        private set => SetProperty(ref availableSpeechLanguages, value);
    }

    /// <summary>
    /// Seçili tanıma motorunun desteklediği konuşma tanıma dilleri.
    /// </summary>
    public IReadOnlyList<CodeDisplayName<string>> AvailableSpeechRecognitionLanguages
    {
        get => availableSpeechRecognitionLanguages;
        private set => SetProperty(ref availableSpeechRecognitionLanguages, value);
    }

    /// <summary>
    /// Sesli komutları tanıyacak motorlar (Windows, Azure, Vosk).
    /// </summary>
    public IReadOnlyList<CodeDisplayName<ClippySpeechRecognitionEngine>> AvailableSpeechRecognitionEngines
    {
        get => availableSpeechRecognitionEngines;
        private set => SetProperty(ref availableSpeechRecognitionEngines, value);
    }

    public IReadOnlyList<CodeDisplayName<int>> AvailableMicrophoneDevices
    {
        get => availableMicrophoneDevices;
        private set => SetProperty(ref availableMicrophoneDevices, value);
    }

    public IReadOnlyList<CodeDisplayName<int>> AvailableSpeakerDevices
    {
        get => availableSpeakerDevices;
        private set => SetProperty(ref availableSpeakerDevices, value);
    }

    /// <summary>
    /// Tanıma açık ve etkin motor Azure ise true döner.
    /// </summary>
    public bool IsAzureSpeechRecognitionSelected =>
        Model.IsSpeechRecognitionEnabled && Model.SpeechRecognitionEngine == ClippySpeechRecognitionEngine.Azure;

    /// <summary>
    /// Like the Azure flag, both parts of the condition are watched in OnModelPropertyChanged so
    /// this value is re-raised when either changes.
    /// </summary>
    public bool IsVoskSpeechRecognitionSelected =>
        Model.IsSpeechRecognitionEnabled && Model.SpeechRecognitionEngine == ClippySpeechRecognitionEngine.Vosk;

    public bool IsMicrophoneTestRunning
    {
        get => isMicrophoneTestRunning;
        private set
        {
            // SetProperty returns true only on a real change, so the dependent Can* properties are
            // re-raised only then.
            if (SetProperty(ref isMicrophoneTestRunning, value))
            {
                RaisePropertyChanged(nameof(CanStartMicrophoneTest));
                RaisePropertyChanged(nameof(CanSelectMicrophone));
            }
        }
    }

    public bool IsSpeakerTestRunning
    {
        get => isSpeakerTestRunning;
        private set
        {
            if (SetProperty(ref isSpeakerTestRunning, value))
            {
                RaisePropertyChanged(nameof(CanTestSpeaker));
                RaisePropertyChanged(nameof(CanSelectSpeaker));
            }
        }
    }

    /// <summary>
    /// The four Can* properties have no setters of their own; they are notified from the two
    /// running-flag setters.
    /// </summary>
    public bool CanStartMicrophoneTest => !IsMicrophoneTestRunning;

    public bool CanSelectMicrophone => !IsMicrophoneTestRunning;

    public bool CanSelectSpeaker => !IsSpeakerTestRunning;

    public bool CanTestSpeaker => !IsSpeakerTestRunning;

    public double MicrophoneInputLevel
    {
        get => microphoneInputLevel;
        private set => SetProperty(ref microphoneInputLevel, value);
    }

    public string AudioTestStatus
    {
        get => audioTestStatus;
        private set => SetProperty(ref audioTestStatus, value);
    }

    public DelegateCommand StartMicrophoneTestCommand { get; }

    public DelegateCommand StopMicrophoneTestCommand { get; }

    public IAsyncCommand TestSpeakerCommand { get; }

    public ClippySettingsViewModel()
    {
        Model = new ClippySettingsModel();
        Model.PropertyChanged += OnModelPropertyChanged;
        StartMicrophoneTestCommand = new DelegateCommand(StartMicrophoneTest);
        StopMicrophoneTestCommand = new DelegateCommand(StopMicrophoneTest);
        TestSpeakerCommand = new AsyncCommand(TestSpeakerAsync);
    }

    /// <summary>
    /// Replaces the whole location object rather than editing it; the equality check skips a
    /// needless replacement, and the resulting Location change is turned back into LocationX and
    /// LocationY notifications by OnModelPropertyChanged.
    /// </summary>
    public double LocationX
    {
        get => Model.Location.X;
        set { if (value != Model.Location.X) Model.Location = new ClippyLocation(value, Model.Location.Y); }
    }

    public double LocationY
    {
        get => Model.Location.Y;
        set { if (value != Model.Location.Y) Model.Location = new ClippyLocation(Model.Location.X, value); }
    }

    /// <summary>
    /// Copies the stored values into the existing Model field by field instead of replacing it, so
    /// the PropertyChanged subscription stays attached and each assignment can run its handler. The
    /// order matters: SpeechRecognitionEngine is set before SpeechRecognitionLanguage and
    /// SpeechLanguage before SpeechVoiceName, so when a handler picks a fallback language or voice,
    /// the saved value assigned next overwrites it. A null result from the store falls back to a
    /// fresh model.
    /// </summary>
    public void LoadFromSettings()
    {
        var saved = userSettingsManager
            .GetObject<ClippySettingsModel>("ClippySettingsModel", new ClippySettingsModel()) ?? new ClippySettingsModel();
        Model.Location = saved.Location;
        Model.IsVisible = saved.IsVisible;
        Model.IsSpeechEnabled = saved.IsSpeechEnabled;
        Model.IsNotificationDisplayEnabled = saved.IsNotificationDisplayEnabled;
        Model.IsNotificationSpeechEnabled = saved.IsNotificationSpeechEnabled;
        Model.IsSpeechRecognitionEnabled = saved.IsSpeechRecognitionEnabled;
        Model.SpeechRecognitionEngine = saved.SpeechRecognitionEngine;
        Model.SpeechLanguage = saved.SpeechLanguage;
        Model.SpeechVoiceName = saved.SpeechVoiceName;
        Model.SpeechRecognitionLanguage = saved.SpeechRecognitionLanguage;
        Model.SpeechRecognitionAzureRegion = saved.SpeechRecognitionAzureRegion;
        Model.SpeechRecognitionVoskModelPath = saved.SpeechRecognitionVoskModelPath;
        Model.MicrophoneDeviceNumber = saved.MicrophoneDeviceNumber;
        Model.SpeakerDeviceNumber = saved.SpeakerDeviceNumber;
    }

    /// <summary>
    /// Stores a separate snapshot built from the same fields LoadFromSettings copies; a new setting
    /// has to be added to both lists or it will not round-trip.
    /// </summary>
    public void SaveSettings()
    {
        userSettingsManager.SetObject("ClippySettingsModel", new ClippySettingsModel
        {
            Location = Model.Location,
            IsVisible = Model.IsVisible,
            IsSpeechEnabled = Model.IsSpeechEnabled,
            IsNotificationDisplayEnabled = Model.IsNotificationDisplayEnabled,
            IsNotificationSpeechEnabled = Model.IsNotificationSpeechEnabled,
            IsSpeechRecognitionEnabled = Model.IsSpeechRecognitionEnabled,
            SpeechRecognitionEngine = Model.SpeechRecognitionEngine,
            SpeechLanguage = Model.SpeechLanguage,
            SpeechVoiceName = Model.SpeechVoiceName,
            SpeechRecognitionLanguage = Model.SpeechRecognitionLanguage,
            SpeechRecognitionAzureRegion = Model.SpeechRecognitionAzureRegion,
            SpeechRecognitionVoskModelPath = Model.SpeechRecognitionVoskModelPath,
            MicrophoneDeviceNumber = Model.MicrophoneDeviceNumber,
            SpeakerDeviceNumber = Model.SpeakerDeviceNumber,
        });
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // Yüklü sesler UI iş parçacığını bloklamamak için arka planda okunur.
        availableSpeechVoices = await Task.Run(ClippySpeechVoiceProvider.GetInstalledVoices);
        RaisePropertyChanged(nameof(AvailableSpeechVoices));
        // One entry per distinct culture name (compared case-insensitively), labelled with the
        // .NET culture display name and sorted by that label.
        AvailableSpeechLanguages = availableSpeechVoices
            .Select(voice => voice.CultureName)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .Select(cultureName => new CodeDisplayName<string>(
                cultureName,
                CultureInfo.GetCultureInfo(cultureName).DisplayName))
            .OrderBy(language => language.DisplayName, StringComparer.CurrentCultureIgnoreCase)
            .ToArray();
        AvailableSpeechRecognitionEngines =
        [
            new(ClippySpeechRecognitionEngine.WindowsSpeech,
                TranslationSource.Instance.GetString("ClippySettings_SpeechRecognitionWindows")),
            new(ClippySpeechRecognitionEngine.Azure,
                TranslationSource.Instance.GetString("ClippySettings_SpeechRecognitionAzure")),
            new(ClippySpeechRecognitionEngine.Vosk,
                TranslationSource.Instance.GetString("ClippySettings_SpeechRecognitionVosk")),
        ];

        // Both enumerations start before either is awaited, so they run side by side; Task.WhenAll
        // returns their results in argument order, so index 0 holds microphones and index 1 holds
        // speakers.
        var microphoneDevicesTask = GetAudioDevicesAsync(ClippyAudioDeviceProvider.GetInputDevices);
        var speakerDevicesTask = GetAudioDevicesAsync(ClippyAudioDeviceProvider.GetOutputDevices);
        var audioDevices = await Task.WhenAll(microphoneDevicesTask, speakerDevicesTask);
        var defaultDeviceName = TranslationSource.Instance.GetString("ClippySettings_DefaultAudioDevice");
        // Each device list starts with a -1 entry labelled as the default device, followed by the
        // enumerated devices under their own numbers.
        AvailableMicrophoneDevices =
        [
            new CodeDisplayName<int>(-1, defaultDeviceName),
            .. audioDevices[0].Select(device => new CodeDisplayName<int>(device.DeviceNumber, device.Name)),
        ];
        AvailableSpeakerDevices =
        [
            new CodeDisplayName<int>(-1, defaultDeviceName),
            .. audioDevices[1].Select(device => new CodeDisplayName<int>(device.DeviceNumber, device.Name)),
        ];

        // Recognition languages for the engine already in the model are fetched off the UI thread;
        // a later engine change reloads them synchronously in OnModelPropertyChanged.
        var recognitionLanguages = await Task.Run(() =>
            ClippySpeechRecognitionProvider.GetAvailableLanguages(Model.SpeechRecognitionEngine));
        UpdateAvailableSpeechRecognitionLanguages(recognitionLanguages);
        if (AvailableSpeechRecognitionLanguages.Count > 0)
            Model.SpeechRecognitionLanguage = ResolveSpeechRecognitionLanguage(Model.SpeechRecognitionLanguage).Code;

        // With no installed voices there is nothing to pick from, so the saved language and voice
        // are left as they are.
        if (AvailableSpeechLanguages.Count == 0)
            return;

        // The resolved language is taken from AvailableSpeechLanguages, which was built from the
        // voices' own culture names, so at least one voice matches it and the index below has an
        // element. If the model raises PropertyChanged for this assignment, the handler may
        // already replace the voice.
        var selectedLanguage = ResolveSpeechLanguage(Model.SpeechLanguage);
        Model.SpeechLanguage = selectedLanguage.Code;
        if (!AvailableSpeechVoices.Any(voice => string.Equals(voice.Name, Model.SpeechVoiceName, StringComparison.OrdinalIgnoreCase)))
            Model.SpeechVoiceName = AvailableSpeechVoices[0].Name;
    }

    /// <summary>
    /// StopMicrophoneTest also runs when no test is active, and simply resets the flags.
    /// </summary>
    public override void Dispose()
    {
        StopMicrophoneTest();
        // Stopping playback raises PlaybackStopped, which completes the task TestSpeakerAsync is
        // awaiting so its finally block can clear state.
        speakerTest?.Stop();
        Model.PropertyChanged -= OnModelPropertyChanged;
        base.Dispose();
    }

    private void StartMicrophoneTest()
    {
        // Guards against a second capture on the same device while one is running.
        if (microphoneTest is not null)
            return;

        // 16 kHz, 16-bit mono with 100 ms buffers gives 1,600 samples, or 3,200 bytes, per
        // DataAvailable event.
        var capture = new WaveInEvent
        {
            DeviceNumber = Model.MicrophoneDeviceNumber,
            WaveFormat = new WaveFormat(16000, 16, 1),
            BufferMilliseconds = 100,
        };
        capture.DataAvailable += OnMicrophoneTestDataAvailable;
        capture.RecordingStopped += OnMicrophoneTestRecordingStopped;
        try
        {
            // Field and flags are set before StartRecording so that early callbacks pass the
            // microphoneTest == capture check.
            microphoneTest = capture;
            MicrophoneInputLevel = 0;
            AudioTestStatus = L["ClippySettings_MicrophoneTestStarted"];
            IsMicrophoneTestRunning = true;
            capture.StartRecording();
        }
        catch (Exception exception)
        {
            // Rolls back every change made above and releases the capture, leaving the view model
            // as if the test had never started.
            microphoneTest = null;
            IsMicrophoneTestRunning = false;
            capture.DataAvailable -= OnMicrophoneTestDataAvailable;
            capture.RecordingStopped -= OnMicrophoneTestRecordingStopped;
            capture.Dispose();
            ReportAudioTestFailure(exception);
        }
    }

    private void StopMicrophoneTest()
    {
        var capture = microphoneTest;
        // Clearing the field first makes any callbacks already queued on the dispatcher ignore
        // this capture.
        microphoneTest = null;
        IsMicrophoneTestRunning = false;
        MicrophoneInputLevel = 0;
        if (capture is null)
            return;

        // Handlers are detached before StopRecording, so the RecordingStopped path does not run a
        // second cleanup for a stop that was started here.
        capture.DataAvailable -= OnMicrophoneTestDataAvailable;
        capture.RecordingStopped -= OnMicrophoneTestRecordingStopped;
        try { capture.StopRecording(); }
        catch (Exception exception) { ReportAudioTestFailure(exception); }
        finally { capture.Dispose(); }
        AudioTestStatus = L["ClippySettings_MicrophoneTestStopped"];
    }

    /// <summary>
    /// The flag check stops overlapping runs. Each run builds its own tone and output device, which
    /// are disposed by the using declarations once playback has ended.
    /// </summary>
    private async Task TestSpeakerAsync()
    {
        if (IsSpeakerTestRunning)
            return;

        IsSpeakerTestRunning = true;
        try
        {
            using var tone = CreateSpeakerTestTone();
            using var output = new WaveOutEvent { DeviceNumber = Model.SpeakerDeviceNumber };
            speakerTest = output;
            // RunContinuationsAsynchronously keeps the rest of this method from running inline on
            // the thread that raises PlaybackStopped.
            var completion = new TaskCompletionSource<StoppedEventArgs>(TaskCreationOptions.RunContinuationsAsynchronously);
            void OnPlaybackStopped(object? _, StoppedEventArgs eventArgs) => completion.TrySetResult(eventArgs);
            output.PlaybackStopped += OnPlaybackStopped;
            output.Init(tone);
            output.Play();
            var stoppedEventArgs = await completion.Task;
            // A playback error reported through the event is rethrown so it reaches the same catch
            // block as errors from Init or Play.
            if (stoppedEventArgs.Exception is not null)
                throw stoppedEventArgs.Exception;

            AudioTestStatus = L["ClippySettings_SpeakerTestPlayed"];
        }
        catch (Exception exception)
        {
            ReportAudioTestFailure(exception);
        }
        finally
        {
            speakerTest = null;
            IsSpeakerTestRunning = false;
        }
    }

    /// <summary>
    /// Half a second of a 440 Hz sine: 22,050 samples at 44,100 Hz, stored as 44,100 bytes of
    /// 16-bit mono PCM. An amplitude of 0.2 limits the peak to about 6,553 of 32,767.
    /// </summary>
    private static RawSourceWaveStream CreateSpeakerTestTone()
    {
        const int sampleRate = 44100;
        const int sampleCount = 22050;
        const double frequency = 440;
        const double amplitude = 0.2;
        var buffer = new byte[sampleCount * 2];
        for (var index = 0; index < sampleCount; index++)
        {
            var sample = (short)(Math.Sin(2.0 * Math.PI * frequency * index / sampleRate) * short.MaxValue * amplitude);
            // Each sample takes two bytes at offset index * 2, in the machine's byte order.
            BitConverter.TryWriteBytes(buffer.AsSpan(index * 2, 2), sample);
        }
        return new RawSourceWaveStream(new MemoryStream(buffer, false), new WaveFormat(sampleRate, 16, 1));
    }

    /// <summary>
    /// Runs the device query on a worker thread. Only NAudio's MmException is turned into an empty
    /// list plus a status message; other exceptions reach the caller. If both queries fail, the
    /// second message overwrites the first.
    /// </summary>
    private async Task<IReadOnlyList<ClippyAudioDevice>> GetAudioDevicesAsync(Func<IReadOnlyList<ClippyAudioDevice>> getDevices)
    {
        try
        {
            return await Task.Run(getDevices);
        }
        catch (NAudio.MmException exception)
        {
            AudioTestStatus = L["ClippySettings_AudioDeviceEnumerationFailed"] + " " + exception.Message;
            return Array.Empty<ClippyAudioDevice>();
        }
    }

    /// <summary>
    /// Scans the buffer as 16-bit samples and keeps the largest absolute value; a trailing odd byte
    /// is skipped by the index + 2 bound. For example a peak of 16,384 gives about 50.0. A -32768
    /// sample becomes 32768 after the int cast, so the level can slightly exceed 100.
    /// </summary>
    private void OnMicrophoneTestDataAvailable(object? sender, WaveInEventArgs e)
    {
        var peak = 0;
        for (var index = 0; index + 2 <= e.BytesRecorded; index += 2)
            peak = Math.Max(peak, Math.Abs((int)BitConverter.ToInt16(e.Buffer, index)));

        var level = peak * 100.0 / short.MaxValue;
        var capture = sender as WaveInEvent;
        // The UI-bound property is set on the dispatcher, and only if this capture is still the
        // current test. When Application.Current is null the update is dropped.
        Application.Current?.Dispatcher.BeginInvoke(new Action(() =>
        {
            if (capture is not null && microphoneTest == capture)
                MicrophoneInputLevel = level;
        }));
    }

    /// <summary>
    /// Handles a recording that ends without StopMicrophoneTest, for example on a device error.
    /// After StopMicrophoneTest the handlers are detached and the field is cleared, so this path
    /// does not repeat that cleanup.
    /// </summary>
    private void OnMicrophoneTestRecordingStopped(object? sender, StoppedEventArgs e)
    {
        var capture = sender as WaveInEvent;
        Application.Current?.Dispatcher.BeginInvoke(new Action(() =>
        {
            if (capture is null || microphoneTest != capture)
                return;

            microphoneTest = null;
            IsMicrophoneTestRunning = false;
            MicrophoneInputLevel = 0;
            capture.DataAvailable -= OnMicrophoneTestDataAvailable;
            capture.RecordingStopped -= OnMicrophoneTestRecordingStopped;
            capture.Dispose();
            // An exception from the capture is reported as a failure; a normal stop only updates
            // the status text.
            if (e.Exception is not null)
                ReportAudioTestFailure(e.Exception);
            else
                AudioTestStatus = L["ClippySettings_MicrophoneTestStopped"];
        }));
    }

    private void ReportAudioTestFailure(Exception exception)
    {
        AudioTestStatus = L["ClippySettings_AudioTestFailed"] + " " + exception.Message;
        // The same text that is placed in AudioTestStatus is also sent as an error notification.
        OnNotify(AudioTestStatus, MessageTypes.Error);
    }

    /// <summary>
    /// Tries, in order: the requested culture, the current UI culture, tr-TR, en-US, then the first
    /// listed language. For example, with no saved value, a de-DE interface and tr-TR installed,
    /// the result is tr-TR. The list must not be empty, and every caller checks this first.
    /// </summary>
    private CodeDisplayName<string> ResolveSpeechLanguage(string? requestedLanguage)
    {
        return FindLanguage(requestedLanguage)
               ?? FindLanguage(CultureInfo.CurrentUICulture.Name)
               ?? FindLanguage("tr-TR")
               ?? FindLanguage("en-US")
               ?? AvailableSpeechLanguages[0];
    }

    /// <summary>
    /// A null name returns null so the fallback chain moves to its next candidate; matching ignores
    /// case.
    /// </summary>
    private CodeDisplayName<string>? FindLanguage(string? cultureName)
    {
        return cultureName is null
            ? null
            : AvailableSpeechLanguages.FirstOrDefault(language => string.Equals(language.Code, cultureName, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Same fallback order as ResolveSpeechLanguage, but over the recognition languages of the
    /// current engine.
    /// </summary>
    private CodeDisplayName<string> ResolveSpeechRecognitionLanguage(string? requestedLanguage)
    {
        return FindSpeechRecognitionLanguage(requestedLanguage)
               ?? FindSpeechRecognitionLanguage(CultureInfo.CurrentUICulture.Name)
               ?? FindSpeechRecognitionLanguage("tr-TR")
               ?? FindSpeechRecognitionLanguage("en-US")
               ?? AvailableSpeechRecognitionLanguages[0];
    }

    private CodeDisplayName<string>? FindSpeechRecognitionLanguage(string? cultureName)
    {
        return cultureName is null
            ? null
            : AvailableSpeechRecognitionLanguages.FirstOrDefault(language =>
                string.Equals(language.Code, cultureName, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// DistinctBy keeps the first entry for each culture code ignoring case, so "en-US" and "EN-us"
    /// become one entry. The selection is then resolved again so the model does not keep a language
    /// the new engine lacks; an empty list leaves the model's value unchanged.
    /// </summary>
    private void UpdateAvailableSpeechRecognitionLanguages(IReadOnlyList<ClippySpeechRecognitionLanguage> recognitionLanguages)
    {
        var availableRecognitionLanguages =
            recognitionLanguages
            .Select(language => new CodeDisplayName<string>(
                language.CultureName, language.DisplayName))
            .DistinctBy(language => language.Code, StringComparer.OrdinalIgnoreCase)
            .ToArray();
        AvailableSpeechRecognitionLanguages = availableRecognitionLanguages;
        if (AvailableSpeechRecognitionLanguages.Count > 0)
            Model.SpeechRecognitionLanguage = ResolveSpeechRecognitionLanguage(Model.SpeechRecognitionLanguage).Code;
    }

    /// <summary>
    /// Handles model changes in any order after construction, including the assignments made by
    /// LoadFromSettings and InitializeAsync.
    /// </summary>
    private void OnModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ClippySettingsModel.Location))
        {
            RaisePropertyChanged(nameof(LocationX));
            RaisePropertyChanged(nameof(LocationY));
        }
        else if (e.PropertyName == nameof(ClippySettingsModel.SpeechLanguage))
        {
            RaisePropertyChanged(nameof(AvailableSpeechVoices));
            // When the new language has voices but none matches the current voice name, the first
            // voice of that language is chosen; when it has none, the voice name is left alone.
            var firstVoice = AvailableSpeechVoices.FirstOrDefault();
            if (firstVoice is not null &&
                !AvailableSpeechVoices.Any(voice => string.Equals(voice.Name, Model.SpeechVoiceName, StringComparison.OrdinalIgnoreCase)))
            {
                Model.SpeechVoiceName = firstVoice.Name;
            }
        }
        else if (e.PropertyName == nameof(ClippySettingsModel.SpeechRecognitionEngine))
        {
            RaisePropertyChanged(nameof(IsAzureSpeechRecognitionSelected));
            RaisePropertyChanged(nameof(IsVoskSpeechRecognitionSelected));
            // The query runs synchronously on the thread that raised the change.
            UpdateAvailableSpeechRecognitionLanguages(
                ClippySpeechRecognitionProvider.GetAvailableLanguages(Model.SpeechRecognitionEngine));
        }
        else if (e.PropertyName == nameof(ClippySettingsModel.IsSpeechRecognitionEnabled))
        {
            RaisePropertyChanged(nameof(IsAzureSpeechRecognitionSelected));
            RaisePropertyChanged(nameof(IsVoskSpeechRecognitionSelected));
        }
        else if (e.PropertyName == nameof(ClippySettingsModel.MicrophoneDeviceNumber))
        {
            // The capture was opened on the old device number, so any running test is stopped
            // rather than left on the previous device.
            StopMicrophoneTest();
        }
    }
}
