/*
 * Bindable settings model that holds the bot token and default chat id for the Bot API sender, the
 * API id, API hash and phone number for the client API, and an active flag. Every setter goes
 * through SetProperty from BindableBase so bound views see changes.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.Communication.Telegram;

public class TelegramApiOptionsModel : BindableBase
{
	private string telegramBotToken;
	private string telegramDefaultChatId;
	private int? telegramClientApiId;
	private string telegramClientApiHash;
	private string telegramClientPhoneNumber;
	private bool isActive;

	public string TelegramBotToken { get => telegramBotToken; set => SetProperty(ref telegramBotToken, value); }
	public string TelegramDefaultChatId { get => telegramDefaultChatId; set => SetProperty(ref telegramDefaultChatId, value); }
	public int? TelegramClientApiId { get => telegramClientApiId; set => SetProperty(ref telegramClientApiId, value); }
	public string TelegramClientApiHash { get => telegramClientApiHash; set => SetProperty(ref telegramClientApiHash, value); }
	public string TelegramClientPhoneNumber { get => telegramClientPhoneNumber; set => SetProperty(ref telegramClientPhoneNumber, value); }
	public bool IsActive { get => isActive; set => SetProperty(ref isActive, value); }
}
