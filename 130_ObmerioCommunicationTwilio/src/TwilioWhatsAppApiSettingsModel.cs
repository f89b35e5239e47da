/*
 * Holds the Twilio account SID, auth token, WhatsApp sender and an active flag as properties, each
 * setter routing through the inherited SetProperty rather than assigning its field directly.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.Communication.Twilio;

public class TwilioWhatsAppApiSettingsModel : BindableBase
{
    private string twilioAccountSid;
    private string twilioAuthToken;
    private string twilioWhatsAppFrom;
    private bool isActive;

    public string TwilioAccountSid
    {
        get => twilioAccountSid;
        set => SetProperty(ref twilioAccountSid, value);
    }

    public string TwilioAuthToken
    {
        get => twilioAuthToken;
        set => SetProperty(ref twilioAuthToken, value);
    }

    public string TwilioWhatsAppFrom
    {
        get => twilioWhatsAppFrom;
        set => SetProperty(ref twilioWhatsAppFrom, value);
    }

    /// <summary>
    /// Starts false, since the backing field is never initialised here.
    /// </summary>
    public bool IsActive
    {
        get => isActive;
        set => SetProperty(ref isActive, value);
    }
}
