namespace Obmerio.Core.Common;

/// <summary>
/// Supported Display types.
/// </summary>
public enum HelpDisplayTypes
{
    /// <summary>
    /// Values are implicit from zero, so new members belong at the end.
    /// </summary>
    Classic,
    Office
}
