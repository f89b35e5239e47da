namespace Obmerio.Core.Common;

/// <summary>
/// The user's main choices kept in the user settings file under "MainSettings".
/// </summary>
public class MainSettings
{
    public string? DatabaseName { get; set; }
    public string? CultureName { get; set; }
    public string? ThemeName { get; set; }
    public string? LayoutSizeName { get; set; }
}
