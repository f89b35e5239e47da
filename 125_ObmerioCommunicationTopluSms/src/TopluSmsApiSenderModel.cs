/*
 * Holds the input for sending a message as bindable properties: the recipient numbers as one
 * string and the message text, both stored via SetProperty.
 */
namespace Obmerio.Communication.TopluSms;

using Obmerio.Core.ViewModels;

public class TopluSmsApiSenderModel : BindableBase
{
    private string phoneNumbers;
    public string PhoneNumbers
    {
        get => this.phoneNumbers;
        set => this.SetProperty(ref this.phoneNumbers, value);
    }

    private string messageText;
    public string MessageText
    {
        get => this.messageText;
        set => this.SetProperty(ref this.messageText, value);
    }
}
