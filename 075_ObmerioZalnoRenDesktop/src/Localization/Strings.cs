namespace Obmerio.ZalnoRen.Lite.Localization;

/// <summary>
/// The program's string table (Localization/Strings.resx), handed to TranslationSource as
/// AppResManager; a key it lacks gives null.
/// </summary>
internal static class Strings
{
    private static System.Resources.ResourceManager? resourceMan;

    internal static System.Resources.ResourceManager ResourceManager =>
        resourceMan ??= new System.Resources.ResourceManager("Obmerio.ZalnoRen.Lite.Localization.Strings", typeof(Strings).Assembly);
}
