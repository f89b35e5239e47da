/*
 * Holds a recipient string and a message text, both set through the inherited SetProperty; this
 * class does not parse or split PhoneNumbers.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.Communication.WhatsApp;

public class WhatsAppBusinessApiSenderModel : BindableBase
{
    private string phoneNumbers;
    private string messageText;

    public string PhoneNumbers
    {
        get => phoneNumbers;
        set => SetProperty(ref phoneNumbers, value);
    }

    public string MessageText
    {
        get => messageText;
        set => SetProperty(ref messageText, value);
    }
}
