using Obmerio.Core.ViewModels;

namespace Obmerio.Communication.WhatsApp;

/// <summary>
/// Configuration settings for the WhatsApp Business API.
/// </summary>
public class WhatsAppBusinessApiSettingsModel : BindableBase
{
    /// <summary>
    /// The phone number ID associated with the WhatsApp Business account.
    /// </summary>
    public string? WhatsAppBusinessPhoneNumberId
    {
        get => whatsAppBusinessPhoneNumberId;
        // Every setter goes through SetProperty so that bound listeners get change notification; a
        // direct field write would skip it.
        set => SetProperty(ref whatsAppBusinessPhoneNumberId, value);
    }

    /// <summary>
    /// Starts as null and nothing here validates the value, so consumers must handle null or empty
    /// text.
    /// </summary>
    private string? whatsAppBusinessPhoneNumberId;

    /// <summary>
    /// The access token used to authenticate requests to the WhatsApp Business API.
    /// </summary>
    public string? WhatsAppBusinessAccessToken
    {
        get => whatsAppBusinessAccessToken;
        set => SetProperty(ref whatsAppBusinessAccessToken, value);
    }

    private string? whatsAppBusinessAccessToken;

    /// <summary>
    /// The WhatsApp Business API version to use.
    /// </summary>
    public string? WhatsAppBusinessApiVersion
    {
        get => whatsAppBusinessApiVersion;
        set => SetProperty(ref whatsAppBusinessApiVersion, value);
    }

    private string? whatsAppBusinessApiVersion;

    /// <summary>
    /// Indicates whether the WhatsApp Business API integration is active and usable.
    /// </summary>
    public bool IsActive
    {
        get => isActive;
        // This flag is set independently; nothing in this class requires the three strings to be
        // filled when it is true.
        set => SetProperty(ref isActive, value);
    }

    private bool isActive;
}
