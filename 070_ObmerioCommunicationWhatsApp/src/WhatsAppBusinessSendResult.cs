/*
 * Carries one send's outcome, with StatusCode holding the numeric HTTP code as text, such as
 * "400".
 */
namespace Obmerio.Communication.WhatsApp;

public sealed class WhatsAppBusinessSendResult
{
    public bool IsSuccess { get; set; }

    public string StatusCode { get; set; }

    public string StatusMessage { get; set; }

    // WhatsApp Business message ID.
    public string MessageId { get; set; }
}
