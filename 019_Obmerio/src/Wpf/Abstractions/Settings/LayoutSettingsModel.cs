/*
 * Bindable layout options: two inline-editing switches and two search panel placement strings.
 * Each string setter replaces an unknown value with a default before raising change notification.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.Wpf.Abstractions.Settings;

public sealed class LayoutSettingsModel : BindableBase
{
    /// <summary>
    /// Matching is exact and case-sensitive: "OverGroupPanel" is kept, while "overgrouppanel" or
    /// null becomes "Default".
    /// </summary>
    private static string NormalizeSearchPanelPosition(string value)
    {
        return value switch
        {
            "Default" or "OverGroupPanel" => value,
            _ => "Default"
        };
    }

    private static string NormalizeSearchPanelHorizontalAlignment(string value)
    {
        return value switch
        {
            "Left" or "Center" or "Right" or "Stretch" => value,
            _ => "Left"
        };
    }

    private bool allowInlineEditing = false;
    public bool AllowInlineEditing
    {
        get => allowInlineEditing;
        set => SetProperty(ref allowInlineEditing, value);
    }

    private bool validateListInlineEditing = false;
    public bool ValidateListInlineEditing
    {
        get => validateListInlineEditing;
        set => SetProperty(ref validateListInlineEditing, value);
    }

    /// <summary>
    /// The initial "Right" never passes through the normalizer. An unrecognised value assigned
    /// later becomes "Left", not "Right".
    /// </summary>
    private string searchPanelHorizontalAlignment = "Right";
    public string SearchPanelHorizontalAlignment
    {
        get => searchPanelHorizontalAlignment;
        set => SetProperty(ref searchPanelHorizontalAlignment, NormalizeSearchPanelHorizontalAlignment(value));
    }

    private string searchPanelPosition = "Default";
    public string SearchPanelPosition
    {
        get => searchPanelPosition;
        set => SetProperty(ref searchPanelPosition, NormalizeSearchPanelPosition(value));
    }
}
