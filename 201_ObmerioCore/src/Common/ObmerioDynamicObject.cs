using System.Dynamic;

namespace Obmerio.Core.Common;

/// <summary>
/// A settings object read by property name, through the indexer or as dynamic. A missing name
/// reads as null.
/// </summary>
public class ObmerioDynamicObject : DynamicObject
{
    private readonly Dictionary<string, object?> values = new();

    public object? this[string name]
    {
        get => values.TryGetValue(name, out var value) ? value : null;
        set => values[name] = value;
    }

    public override bool TryGetMember(GetMemberBinder binder, out object? result)
    {
        result = this[binder.Name];
        return true;
    }

    public override bool TrySetMember(SetMemberBinder binder, object? value)
    {
        this[binder.Name] = value;
        return true;
    }
}
