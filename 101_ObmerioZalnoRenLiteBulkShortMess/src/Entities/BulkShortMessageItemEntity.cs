using Obmerio.ZalnoRen.Lite.Domain.Shared;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Entities;

/// <summary>
/// One message of a batch: the customer and number it went to, its text and the last send result.
/// </summary>
public class BulkShortMessageItemEntity : ZalnoRenEntity
{
    public Guid BulkShortMessageBatchId { get; set; }
    public Guid CustomerId { get; set; }
    public string? CustomerName { get; set; }
    public string PhoneNumber { get; set; } = default!;
    public string? PhoneNumberType { get; set; }
    public string? MessageContent { get; set; }
    public DateTime? LastSendAttemptDate { get; set; }
    public string ItemStatu { get; set; } = default!;
    public string? Result { get; set; }
    public BulkShortMessageBatchEntity? BulkShortMessageBatch { get; set; }
}
