namespace Obmerio.Core.Common;

/// <summary>
/// A lookup entry: the stored code, the text shown for it, and whether it may still be chosen.
/// </summary>
public class CodeDisplayName<T>
{
    public T Code { get; }
    public string DisplayName { get; }
    public bool IsActive { get; set; }

    public CodeDisplayName(T code, string displayName, bool isActive = true)
    {
        Code = code;
        DisplayName = displayName;
        IsActive = isActive;
    }
}
