namespace Obmerio.Wpf.Primitives.Localization;

/// <summary>
/// This library's string table (Localization/Strings.resx); a key it lacks gives null.
/// </summary>
internal static class Strings
{
    private static System.Resources.ResourceManager resourceMan;

    internal static System.Resources.ResourceManager ResourceManager =>
        resourceMan ??= new System.Resources.ResourceManager("Obmerio.Wpf.Primitives.Localization.Strings", typeof(Strings).Assembly);
}
