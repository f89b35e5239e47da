namespace Obmerio.Core.Common;

/// <summary>
/// A named setting value stored under its master record (e.g. an adjustment).
/// </summary>
public class GenericPropertyItem
{
    public Guid Id { get; set; }
    public Guid MasterId { get; set; }
    public string? Name { get; set; }
    public string? Value { get; set; }
}
