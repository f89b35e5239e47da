namespace Obmerio.Core.Common;

/// <summary>
/// Supported sizes.
/// </summary>
public enum LayoutSize
{
    /// <summary>
    /// Values are implicit from zero, so ordering is significant when stored.
    /// </summary>
    Small,
    Medium,
    Large,
    ExtraLarge
}
