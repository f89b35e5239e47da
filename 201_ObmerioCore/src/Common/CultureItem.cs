namespace Obmerio.Core.Common;

/// <summary>
/// A culture the application offers, with its names for display.
/// </summary>
public class CultureItem
{
    public string? DisplayName { get; set; }
    public string? EnglishName { get; set; }
    public string? TwoLetterName { get; set; }
    public string? CultureName { get; set; }
}
