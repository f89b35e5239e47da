namespace Obmerio.Core.Common;

/// <summary>
/// A named setting value stored under an adjustment with an integer key.
/// </summary>
public class AdjustmentPropertyItem
{
    public int Id { get; set; }
    public int AdjustmentId { get; set; }
    public string? Name { get; set; }
    public string? Value { get; set; }
}
