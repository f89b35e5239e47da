namespace Obmerio.Core.Common;

/// <summary>
/// Common interface for Window Size;
/// </summary>
public interface IWindowDimensions
{
    /// <summary>
    /// Values are doubles, matching device-independent UI units.
    /// </summary>
    double Width { get; set; }
    double Height { get; set; }
}
