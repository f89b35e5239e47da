namespace Obmerio.FontAwesome.FontIcons.Wpf;

/// <summary>
/// Provides static access to Font Awesome font resource information for use in WPF applications.
/// </summary>
/// <remarks>This class exposes properties that identify Font Awesome font assets within a WPF component
/// context. These values can be used to reference font files or configure font usage in XAML or code-behind. The class
/// is intended for scenarios where a consistent reference to Font Awesome resources is required across an application
/// or library.</remarks>
public static class Fontawesome
{
    /// <summary>
    /// Relative pack path to the Regular font file in this assembly's resources. It names the file,
    /// unlike the family URI in FontIconExtension, which names a folder and a family.
    /// </summary>
    public static readonly string RegularFontPackUri = "/Obmerio.FontAwesome.FontIcons.Wpf;Component/Assets/Fonts/Font Awesome 6 Pro-Regular-400.otf";
}
