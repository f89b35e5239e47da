namespace Obmerio.Core.Common;

/// <summary>
/// Values are implicit from zero, so inserting one shifts every later value.
/// </summary>
public enum DialogSize
{
    /// <summary>
    /// Small windows are ideal for learning prompts or short confirmation dialogs
    /// </summary>
    Tiny,
    /// <summary>
    /// Small windows are ideal for learning prompts or short confirmation dialogs
    /// </summary>
    Small,
    Medium,
    Large,
    ExtraLarge,
    Custom
}
