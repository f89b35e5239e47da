/*
 * Binds a list of supported channels and the current default channel to a small dialog. The
 * selection is not stored here: reads and writes go straight to the channel manager.
 */
using System.Collections.Generic;
using Obmerio.Communication.Abstractions;
using Obmerio.Core.Common;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Communication.Wpf.ViewModels;

public class CommunicationChannelManagerViewModel : SimpleViewModel
{
    /// <summary>
    /// Resolved from HostManager on every access rather than cached in a field.
    /// </summary>
    private ICommunicationChannelManager ChannelManager => HostManager.GetRequiredService<ICommunicationChannelManager>();

    public CommunicationChannelManagerViewModel()
    {
        TitleResourceKey = "Communication_ChannelManager";
        SimpleDialogOptions = new DialogOptions { Size = DialogSize.Medium, Width = 480, Height = 200 };
    }

    public IReadOnlyList<string> SupportedChannels => ChannelManager.GetSupportedChannels();

    public string SelectedChannel
    {
        get => ChannelManager.DefaultChannel;
        set
        {
            // Skipping equal values avoids calling SetDefaultChannel and raising a change
            // notification when the binding writes back the value it just read.
            if (ChannelManager.DefaultChannel != value)
            {
                ChannelManager.SetDefaultChannel(value);
                OnPropertyChanged(nameof(SelectedChannel));
            }
        }
    }
}
