/*
 * Connection settings checked by TelegramClientApiService.ConnectAsync; a SessionPath selects a
 * session-file constructor.
 */
namespace Obmerio.Communication.Telegram;

public sealed class TelegramClientApiOptions
{
	public int ApiId { get; set; }
	public string ApiHash { get; set; }
	public string PhoneNumber { get; set; }
	public string SessionPath { get; set; } // optional
}
