/*
 * Carries one message batch with its totals, status code and items. Items starts as an empty list,
 * so callers can add items without a null check.
 */
using System;
using System.Collections.Generic;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;

public class BulkShortMessageBatchDto 
{
	public Guid Id { get; set; } = default!;
	public int InternalId { get; set; } = default!;
	public DateTime BatchDate { get; set; }
	public string? Channel { get; set; }
	public string? MessageTemplate { get; set; }
	public int TotalCount { get; set; } = default!;
	public int SuccessCount { get; set; } = default!;
	public int FailedCount { get; set; } = default!;
	/// <summary>
	/// Holds the status as a text code, which BulkShortMessageBatchStatuManager.IsValid can check
	/// case-insensitively.
	/// </summary>
	public string BatchStatu { get; set; } = default!;
	public string CreatedBy { get; set; } = default!;
	public List<BulkShortMessageItemDto> Items { get; set; } = [];
}
