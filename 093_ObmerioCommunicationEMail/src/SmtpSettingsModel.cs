using Obmerio.Core.ViewModels;

namespace Obmerio.Communication.EMail;

/// <summary>
/// SMTP settings viewmodel.
/// </summary>
public class SmtpSettingsModel : BindableBase
{
	/// <summary>
	/// Each backing field is written only through SetProperty, which lets bound views see the
	/// change.
	/// </summary>
	private string? host;
	/// <summary>
	/// Port is nullable so that an unset value stays distinct from any number a user enters.
	/// </summary>
	private int? port;
	private bool useSsl;
	/// <summary>
	/// UserName and Password sit beside this flag; nothing here clears them when it is false.
	/// </summary>
	private bool requiresAuthentication;
	private string? userName;
	private string? password;
	private string? fromAddress;
	private string? fromDisplayName;
	/// <summary>
	/// Starts false, so a newly created model counts as inactive until a caller sets it.
	/// </summary>
	private bool isActive;

	/// <summary>SMTP host name.</summary>
	public string? Host { get => host; set => SetProperty(ref host, value); }

	/// <summary>SMTP port.</summary>
	public int? Port { get => port; set => SetProperty(ref port, value); }

	/// <summary>Whether to use SSL/TLS.</summary>
	public bool UseSsl { get => useSsl; set => SetProperty(ref useSsl, value); }

	/// <summary>Whether the SMTP server requires authentication.</summary>
	public bool RequiresAuthentication { get => requiresAuthentication; set => SetProperty(ref requiresAuthentication, value); }

	/// <summary>SMTP user name.</summary>
	public string? UserName { get => userName; set => SetProperty(ref userName, value); }

	/// <summary>SMTP password.</summary>
	public string? Password { get => password; set => SetProperty(ref password, value); }

	/// <summary>Default From address.</summary>
	public string? FromAddress { get => fromAddress; set => SetProperty(ref fromAddress, value); }

	/// <summary>Default From display name.</summary>
	public string? FromDisplayName { get => fromDisplayName; set => SetProperty(ref fromDisplayName, value); }

	/// <summary>Whether this SMTP configuration is active.</summary>
	public bool IsActive { get => isActive; set => SetProperty(ref isActive, value); }
}
