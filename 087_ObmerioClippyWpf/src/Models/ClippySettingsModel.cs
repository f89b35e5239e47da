/*
 * Holds the character's user settings as one bindable object, and every property setter goes
 * through SetProperty. It covers position and visibility, speech output, notification display and
 * speech, and the speech recognition choices. The two device numbers start at -1; every other
 * field starts at its type's default: false, a zero enum value, a (0, 0) location, or null.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.Clippy;

/// <summary>
/// Clippy ayarları; kullanıcı ayarlarında "ClippySettingsModel" anahtarıyla saklanır.
/// </summary>
public class ClippySettingsModel : BindableBase
{
    /// <summary>
    /// Until it is set, this is the record struct's default of X 0 and Y 0.
    /// </summary>
    private ClippyLocation location;
    private bool isVisible;
    private bool isSpeechEnabled;
    private bool isNotificationDisplayEnabled;
    private bool isNotificationSpeechEnabled;
    private bool isSpeechRecognitionEnabled;
    /// <summary>
    /// Starts at the enum's zero value.
    /// </summary>
    private ClippySpeechRecognitionEngine speechRecognitionEngine;
    /// <summary>
    /// The speech strings stay null until chosen; no value is checked here.
    /// </summary>
    private string? speechLanguage;
    private string? speechVoiceName;
    private string? speechRecognitionLanguage;
    private string? speechRecognitionAzureRegion;
    private string? speechRecognitionVoskModelPath;
    // -1 is the system default device.
    private int microphoneDeviceNumber = -1;
    /// <summary>
    /// The speaker device follows the microphone's -1 convention.
    /// </summary>
    private int speakerDeviceNumber = -1;

    public ClippyLocation Location { get => location; set => SetProperty(ref location, value); }
    public bool IsVisible { get => isVisible; set => SetProperty(ref isVisible, value); }
    public bool IsSpeechEnabled { get => isSpeechEnabled; set => SetProperty(ref isSpeechEnabled, value); }
    public bool IsNotificationDisplayEnabled { get => isNotificationDisplayEnabled; set => SetProperty(ref isNotificationDisplayEnabled, value); }
    public bool IsNotificationSpeechEnabled { get => isNotificationSpeechEnabled; set => SetProperty(ref isNotificationSpeechEnabled, value); }
    public bool IsSpeechRecognitionEnabled { get => isSpeechRecognitionEnabled; set => SetProperty(ref isSpeechRecognitionEnabled, value); }
    public ClippySpeechRecognitionEngine SpeechRecognitionEngine { get => speechRecognitionEngine; set => SetProperty(ref speechRecognitionEngine, value); }
    public string? SpeechLanguage { get => speechLanguage; set => SetProperty(ref speechLanguage, value); }
    public string? SpeechVoiceName { get => speechVoiceName; set => SetProperty(ref speechVoiceName, value); }
    public string? SpeechRecognitionLanguage { get => speechRecognitionLanguage; set => SetProperty(ref speechRecognitionLanguage, value); }
    public string? SpeechRecognitionAzureRegion { get => speechRecognitionAzureRegion; set => SetProperty(ref speechRecognitionAzureRegion, value); }
    public string? SpeechRecognitionVoskModelPath { get => speechRecognitionVoskModelPath; set => SetProperty(ref speechRecognitionVoskModelPath, value); }
    /// <summary>
    /// Any int is accepted. The audio device provider numbers devices from 0 upward, so -1 never
    /// matches a listed device.
    /// </summary>
    public int MicrophoneDeviceNumber { get => microphoneDeviceNumber; set => SetProperty(ref microphoneDeviceNumber, value); }
    public int SpeakerDeviceNumber { get => speakerDeviceNumber; set => SetProperty(ref speakerDeviceNumber, value); }
}

/// <summary>
/// Screen position of the character.
/// </summary>
public readonly record struct ClippyLocation(double X, double Y);

/// <summary>
/// A culture a speech recognition engine can listen in.
/// </summary>
public sealed record ClippySpeechRecognitionLanguage(string CultureName, string DisplayName);
