namespace Obmerio.Clippy.Wpf;

/// <summary>
/// The characters that can be shown.
/// </summary>
public enum Character
{
    Clippy
}

public static class Types
{
    /// <summary>
    /// How an animation is played.
    /// </summary>
    public enum AnimationMode
    {
    }

    /// <summary>
    /// An installed synthesizer voice and its culture.
    /// </summary>
    public sealed record SpeechLanguage(string VoiceName, string CultureName);
}
