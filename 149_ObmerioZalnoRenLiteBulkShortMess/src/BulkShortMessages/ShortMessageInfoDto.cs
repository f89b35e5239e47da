/*
 * Describes one recipient line for sending or reporting. It holds the customer, the chosen phone
 * number and its type, balance or installment details, the message text and its outcome.
 */
using System;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;

public class ShortMessageInfoDto 
{
	public Guid CustomerId { get; set; } = default!;
	public string CustomerName { get; set; } = default!;
	public string? PhoneNumber { get; set; }
	public string? PhoneNumberType { get; set; }
	public string? CustomerType { get; set; }
	public string? CustomerTypeText { get; set; }
	public string? CustomerStatu { get; set; }
	public string? CustomerStatuText { get; set; }
	public DateTime? LastActivityDate { get; set; }
	public decimal? Balance { get; set; }
	public int OverdueCount { get; set; }
	public string? DocumentNumber { get; set; } = default!;
	public int OrderNumber { get; set; } = default!;
	public DateTime? DueDate { get; set; } = default!;
	/// <summary>
	/// Starts empty rather than null, as does Result below.
	/// </summary>
	public string MessageContent { get; set; } = string.Empty;
	public DateTime? LastSendAttemptDate { get; set; }
	/// <summary>
	/// Starts at "Waiting", one of the codes that BulkShortMessageItemStatuManager accepts.
	/// </summary>
	public string ResultCode { get; set; } = "Waiting";
	public string Result { get; set; } = string.Empty;
}
