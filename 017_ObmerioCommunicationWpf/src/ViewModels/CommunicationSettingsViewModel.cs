/*
 * Edits the default communication channel stored for one adjustment. LoadFromProperties caches the
 * stored property items by name and pushes the stored channel into the channel manager.
 * DefaultChannel reads and writes the manager directly. SaveAsync builds one item from the current
 * channel and upserts it. The cache lets a save reuse a loaded item's Id, so without a prior load
 * the item is sent with Id 0.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Obmerio.Communication.Abstractions;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Communication.Wpf.ViewModels;

public class CommunicationSettingsViewModel : SimpleViewModel
{
    /// <summary>
    /// Ordinal keys, so property names must match case exactly; "defaultcommunicationchannel" would
    /// not be found.
    /// </summary>
    private readonly Dictionary<string, AdjustmentPropertyItem> _loadedItems = new(StringComparer.Ordinal);

    private ICommunicationChannelManager ChannelManager =>
        HostManager.GetRequiredService<ICommunicationChannelManager>();

    private IAdjustmentPropertyService AdjustmentPropertyService =>
        HostManager.GetRequiredService<IAdjustmentPropertyService>();

    public CommunicationSettingsViewModel()
    {
        TitleResourceKey = "Communication_Settings";
        SimpleDialogOptions = new()
        {
            Size = DialogSize.Medium,
            Width = 480,
            Height = 160
        };
    }

    public IReadOnlyList<string> SupportedChannels => ChannelManager.GetSupportedChannels();

    public string? DefaultChannel
    {
        get => ChannelManager.DefaultChannel;
        set
        {
            // Only a real change reaches the manager and raises PropertyChanged, so setting the
            // same value twice notifies once.
            if (ChannelManager.DefaultChannel != value)
            {
                ChannelManager.SetDefaultChannel(value);
                OnPropertyChanged();
            }
        }
    }

    public void LoadFromProperties(IReadOnlyDictionary<string, AdjustmentPropertyItem> properties)
    {
        _loadedItems.Clear();
        foreach (KeyValuePair<string, AdjustmentPropertyItem> item in properties)
            _loadedItems[item.Key] = item.Value;

        // Goes through the setter, so a missing key yields null, and SetDefaultChannel(null) is
        // called whenever the manager currently holds another channel.
        DefaultChannel = ReadString("DefaultCommunicationChannel");
    }

    public async Task<ServiceResponse<List<AdjustmentPropertyItem>>> SaveAsync(int adjustmentId)
    {
        List<AdjustmentPropertyItem> items =
        [
            MakeItem(adjustmentId, "DefaultCommunicationChannel", DefaultChannel)
        ];

        return await AdjustmentPropertyService.UpsertItemsAsync(items);
    }

    private AdjustmentPropertyItem MakeItem(int adjustmentId, string name, string? value)
    {
        _loadedItems.TryGetValue(name, out AdjustmentPropertyItem? existing);
        // A name absent from the cache gives Id 0; a loaded item with Id 12 is sent again with Id
        // 12.
        return new()
        {
            Id = existing?.Id ?? 0,
            AdjustmentId = adjustmentId,
            Name = name,
            Value = value
        };
    }

    private string? ReadString(string name)
    {
        _loadedItems.TryGetValue(name, out AdjustmentPropertyItem? item);
        return item?.Value;
    }
}
