/*
 * Settings read by TelegramBotApiSender; the endpoint template takes the bot token as {0}.
 */
namespace Obmerio.Communication.Telegram;

public sealed class TelegramBotApiSenderOptions
{
	public string BotToken { get; set; }
	public string DefaultChatId { get; set; }
	public string EndpointUrlTemplate { get; set; } = "https://api.telegram.org/bot{0}/sendMessage";
}
