/*
 * Holds the bulk SMS API settings as bindable properties: key, hash, sender name and an active
 * flag. Each setter stores its value through the base class's SetProperty.
 */
namespace Obmerio.Communication.TopluSms;

using Obmerio.Core.ViewModels;

public class TopluSmsApiOptionsModel : BindableBase
{
    private string topluSmsApiKey;

    public string TopluSmsApiKey
    {
        get => this.topluSmsApiKey;
        set => this.SetProperty(ref this.topluSmsApiKey, value);
    }

    private string topluSmsApiHash;

    public string TopluSmsApiHash
    {
        get => this.topluSmsApiHash;
        set => this.SetProperty(ref this.topluSmsApiHash, value);
    }

    private string topluSmsApiSender;

    public string TopluSmsApiSender
    {
        get => this.topluSmsApiSender;
        set => this.SetProperty(ref this.topluSmsApiSender, value);
    }

    /// <summary>
    /// IsActive is only stored here, and no code in this file reads it.
    /// </summary>
    private bool isActive;

    public bool IsActive
    {
        get => this.isActive;
        set => this.SetProperty(ref this.isActive, value);
    }
}
