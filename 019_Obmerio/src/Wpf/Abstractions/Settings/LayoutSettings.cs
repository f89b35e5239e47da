/*
 * Holds inline-editing flags and search panel placement as mutable properties.
 */
namespace Obmerio.Wpf.Abstractions.Settings;

public sealed class LayoutSettings {
    public bool AllowInlineEditing {
        get;
        set;
    }

    public bool ValidateListInlineEditing {
        get;
        set;
    }

    /// <summary>
    /// Free-form strings; this class applies no validation to them.
    /// </summary>
    public string SearchPanelHorizontalAlignment {
        get;
        set;
    }

    public string SearchPanelPosition {
        get;
        set;
    }
}
