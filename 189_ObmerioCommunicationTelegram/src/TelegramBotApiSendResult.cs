/*
 * Outcome of one Bot API send as returned by TelegramBotApiSender.
 */
namespace Obmerio.Communication.Telegram;

public sealed class TelegramBotApiSendResult
{
	public bool IsSuccess { get; set; }
	public string StatusCode { get; set; }
	public string StatusMessage { get; set; }
	public long? MessageId { get; set; }
}
