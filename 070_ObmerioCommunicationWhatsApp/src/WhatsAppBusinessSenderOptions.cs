/*
 * Settings read by WhatsAppBusinessSender. PhoneNumberId and AccessToken have no defaults and must
 * be set before sending.
 */
namespace Obmerio.Communication.WhatsApp;

public sealed class WhatsAppBusinessSenderOptions
{
    public string PhoneNumberId { get; set; }

    public string AccessToken { get; set; }

    public string ApiVersion { get; set; } = "v19.0";

    public string BaseUrl { get; set; } = "https://graph.facebook.com";
}
