/*
 * Holds the key, hash, sender and active flag for the TopluSms API as bindable properties, each
 * setter passing its backing field by reference to the inherited SetProperty.
 */
using Obmerio.Core.ViewModels;

namespace Obmerio.Communication.TopluSms;

public class TopluSmsApiSettingsModel : BindableBase
{
    /// <summary>
    /// The null! initializers only silence nullable warnings, so these getters return null until
    /// they are assigned.
    /// </summary>
    private string topluSmsApiKey = null!;
    private string topluSmsApiHash = null!;
    private string topluSmsApiSender = null!;
    private bool isActive;

    public string TopluSmsApiKey
    {
        get => topluSmsApiKey;
        set => SetProperty(ref topluSmsApiKey, value);
    }

    public string TopluSmsApiHash
    {
        get => topluSmsApiHash;
        set => SetProperty(ref topluSmsApiHash, value);
    }

    public string TopluSmsApiSender
    {
        get => topluSmsApiSender;
        set => SetProperty(ref topluSmsApiSender, value);
    }

    public bool IsActive
    {
        get => isActive;
        set => SetProperty(ref isActive, value);
    }
}
