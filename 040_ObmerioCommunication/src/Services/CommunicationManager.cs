/*
 * Implements the channel manager over the shared static channel list, filtering it by each entry's
 * active flag. Settings are read lazily: the first call to DefaultChannel, GetSupportedChannels or
 * IsChannelSupported loads the stored default channel. On that same call it fills the shared list
 * if the list is still empty and a translation source was given. Register and unregister flip
 * active flags on the shared list, so they affect every instance. The default channel is held per
 * instance and mirrored into the settings' property bag.
 */
using Obmerio.Core.Common;
using Obmerio.Communication.Abstractions;

namespace Obmerio.Communication.Services;

public sealed class CommunicationManager : ICommunicationChannelManager
{
    private const string DefaultChannelKey = "DefaultCommunicationChannel";

    private readonly IApplicationSettings? _applicationSettings;
    private readonly ITranslationSource? _translationSource;
    private string? _defaultChannel;
    private bool _settingsLoaded;

    /// <summary>
    /// Both dependencies are optional: without settings the default channel lives only in memory,
    /// and without a translation source this class never fills the shared list.
    /// </summary>
    public CommunicationManager(IApplicationSettings? applicationSettings = null, ITranslationSource? translationSource = null)
    {
        _applicationSettings = applicationSettings;
        _translationSource = translationSource;
    }

    public string? DefaultChannel
    {
        get
        {
            EnsureSettingsLoaded();
            return _defaultChannel;
        }
    }

    private void EnsureSettingsLoaded()
    {
        if (_settingsLoaded)
        {
            return;
        }

        // The flag is set before loading, so later calls skip the work even when nothing was found
        // in settings.
        _settingsLoaded = true;

        // Channel activity (globally registered or disabled) is represented by settings such as TopluSmsIsActive.
        // This manager only persists the optional default channel preference.
        _defaultChannel = _applicationSettings?.GetPropertyValue<string>(DefaultChannelKey);

        // The shared channel list is filled from the same settings on first use, unless channels
        // were loaded or registered already.
        if (CommunicationChannelManager.Channels.Count == 0 && _translationSource is not null)
        {
            CommunicationChannelManager.LoadChannels(_translationSource, _applicationSettings);
        }
    }

    public IReadOnlyList<string> GetSupportedChannels()
    {
        EnsureSettingsLoaded();
        return CommunicationChannelManager.Channels
            .Where(c => c.IsActive)
            .Select(c => c.Code)
            .ToList()
            .AsReadOnly();
    }

    public bool IsChannelSupported(string channel)
    {
        if (string.IsNullOrWhiteSpace(channel))
        {
            return false;
        }

        EnsureSettingsLoaded();
        return CommunicationChannelManager.Channels
            .Any(c => c.IsActive && string.Equals(c.Code, channel, StringComparison.OrdinalIgnoreCase));
    }

    public void SetDefaultChannel(string? channel)
    {
        // The field changes even when there are no settings; with settings, null removes the key
        // rather than storing a null value.
        _defaultChannel = channel;

        if (_applicationSettings is null)
        {
            return;
        }

        if (channel is null)
        {
            _applicationSettings.Properties.Remove(DefaultChannelKey);
        }
        else
        {
            _applicationSettings.Properties[DefaultChannelKey] = channel;
        }
    }

    /// <summary>
    /// Re-registering a known code, in any letter case, only reactivates it; an unknown code is
    /// added with itself as display name and marked active.
    /// </summary>
    public void RegisterChannel(string channel)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(channel);

        var existing = CommunicationChannelManager.Channels.Find(c => string.Equals(c.Code, channel, StringComparison.OrdinalIgnoreCase));
        if (existing is not null)
        {
            existing.IsActive = true;
        }
        else
        {
            CommunicationChannelManager.Channels.Add(new CodeDisplayName<string>(channel, channel, true));
        }
    }

    public void UnregisterChannel(string channel)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(channel);

        var existing = CommunicationChannelManager.Channels.Find(c => string.Equals(c.Code, channel, StringComparison.OrdinalIgnoreCase));
        if (existing is not null)
        {
            existing.IsActive = false;
        }

        // Only this instance's field is cleared, and the comparison ignores case; the key stored
        // in settings is not touched here.
        if (string.Equals(_defaultChannel, channel, StringComparison.OrdinalIgnoreCase))
        {
            _defaultChannel = null;
        }
    }
}
