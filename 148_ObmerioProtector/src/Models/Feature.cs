using System.Text.Json.Serialization;

namespace Obmerio.Protector.Models;

/// <summary>
///     Value of a licensed feature, stored as text.
/// </summary>
public sealed record Feature(string Value)
{
    [JsonIgnore]
    public bool IsEnabled => bool.TryParse(Value, out var enabled) && enabled;

    public static Feature FromBool(bool value) => new(value ? "true" : "false");
}
