namespace Obmerio.Core.Common;

/// <summary>
/// Help Request types.
/// </summary>
public enum HelpRequestTypes
{
    /// <summary>
    /// None is the zero value and therefore the default.
    /// </summary>
    None,
    General,
    Contextual
}
