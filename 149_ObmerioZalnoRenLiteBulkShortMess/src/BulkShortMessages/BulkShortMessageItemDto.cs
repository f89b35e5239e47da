/*
 * Carries one message of a batch, tied to its batch through BulkShortMessageBatchId and to its
 * recipient through CustomerId, along with the text and the send result.
 */
using System;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;

public class BulkShortMessageItemDto 
{
	public Guid Id { get; set; } = default!;
	public int InternalId { get; set; } = default!;
	public Guid BulkShortMessageBatchId { get; set; } = default!;
	public Guid CustomerId { get; set; } = default!;
	public string CustomerName { get; set; } = default!;
	public string PhoneNumber { get; set; } = default!;
	public string? PhoneNumberType { get; set; }
	public string MessageContent { get; set; } = default!;
	public DateTime? LastSendAttemptDate { get; set; }
	/// <summary>
	/// Holds the status as a text code, which BulkShortMessageItemStatuManager.IsValid can check.
	/// </summary>
	public string ItemStatu { get; set; } = default!;
	public string? Result { get; set; }
}
