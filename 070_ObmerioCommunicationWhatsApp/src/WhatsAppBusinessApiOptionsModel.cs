/*
 * Holds editable WhatsApp Business settings (phone number ID, access token, API version and an
 * active flag). Every setter writes through the inherited SetProperty instead of assigning the
 * field directly.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.Communication.WhatsApp;

public class WhatsAppBusinessApiOptionsModel : BindableBase
{
    private string whatsAppBusinessPhoneNumberId;
    private string whatsAppBusinessAccessToken;
    private string whatsAppBusinessApiVersion;
    private bool isActive;

    public string WhatsAppBusinessPhoneNumberId
    {
        get => whatsAppBusinessPhoneNumberId;
        set => SetProperty(ref whatsAppBusinessPhoneNumberId, value);
    }

    /// <summary>
    /// The token is kept as a plain string; this class does no masking or validation of any field.
    /// </summary>
    public string WhatsAppBusinessAccessToken
    {
        get => whatsAppBusinessAccessToken;
        set => SetProperty(ref whatsAppBusinessAccessToken, value);
    }

    public string WhatsAppBusinessApiVersion
    {
        get => whatsAppBusinessApiVersion;
        set => SetProperty(ref whatsAppBusinessApiVersion, value);
    }

    public bool IsActive
    {
        get => isActive;
        set => SetProperty(ref isActive, value);
    }
}
