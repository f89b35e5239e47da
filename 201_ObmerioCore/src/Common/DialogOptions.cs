namespace Obmerio.Core.Common;

/// <summary>
/// Size of a dialog window: a preset, with optional explicit width and height overriding it.
/// </summary>
public class DialogOptions
{
    public DialogSize Size { get; set; }
    public double? Width { get; set; }
    public double? Height { get; set; }
}
