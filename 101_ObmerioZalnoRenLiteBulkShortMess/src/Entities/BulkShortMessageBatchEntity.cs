using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Entities;

/// <summary>
/// One finished bulk send: its channel, template, counts and status, with one item per recipient.
/// </summary>
public class BulkShortMessageBatchEntity : ZalnoRenEntity
{
    public DateTime BatchDate { get; set; }
    public string? Channel { get; set; }
    public string? MessageTemplate { get; set; }
    public int TotalCount { get; set; }
    public int SuccessCount { get; set; }
    public int FailedCount { get; set; }
    public string BatchStatu { get; set; } = default!;
    public string? CreatedBy { get; set; }
    public List<BulkShortMessageItemEntity>? Items { get; set; }
}
