/*
 * Data for one incoming message, filled by TelegramClientApiService and passed to its
 * MessageReceived subscribers.
 */
using System;

namespace Obmerio.Communication.Telegram;

public sealed class TelegramClientApiMessage
{
	public long ChatId { get; set; }
	public long MessageId { get; set; }
	public long? SenderUserId { get; set; }
	public string SenderDisplayName { get; set; }
	public string Text { get; set; }
	public DateTime DateUtc { get; set; }
}
