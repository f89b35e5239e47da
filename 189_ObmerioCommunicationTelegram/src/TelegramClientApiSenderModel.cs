/*
 * Bindable form model for the client API. It holds the API id, hash and phone number, a
 * verification code and password, a target peer and the message text. Each setter goes through
 * SetProperty from BindableBase, so bound views see every change.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.Communication.Telegram;

public class TelegramClientApiSenderModel : BindableBase
{
	private int? apiId;
	private string apiHash;
	private string phoneNumber;
	private string verificationCode;
	private string password;
	private string targetPeer;
	private string messageText;

	public int? ApiId { get => apiId; set => SetProperty(ref apiId, value); }
	public string ApiHash { get => apiHash; set => SetProperty(ref apiHash, value); }
	public string PhoneNumber { get => phoneNumber; set => SetProperty(ref phoneNumber, value); }
	public string VerificationCode { get => verificationCode; set => SetProperty(ref verificationCode, value); }
	public string Password { get => password; set => SetProperty(ref password, value); }
	public string TargetPeer { get => targetPeer; set => SetProperty(ref targetPeer, value); }
	public string MessageText { get => messageText; set => SetProperty(ref messageText, value); }
}
