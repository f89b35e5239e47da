/*
 * Lists supported channel codes, registers or unregisters them, and keeps an optional default
 * channel preference.
 */
namespace Obmerio.Communication.Abstractions;

public interface ICommunicationChannelManager
{
    string? DefaultChannel { get; }

    IReadOnlyList<string> GetSupportedChannels();

    bool IsChannelSupported(string channel);

    void SetDefaultChannel(string? channel);

    void RegisterChannel(string channel);

    void UnregisterChannel(string channel);
}
