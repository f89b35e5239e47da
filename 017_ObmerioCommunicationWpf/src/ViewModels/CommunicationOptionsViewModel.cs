/*
 * Serves as an options page for the default communication channel. LoadFromProperties caches the
 * stored property items by name and sets DefaultChannel from the "DefaultCommunicationChannel"
 * item, which writes through to the channel manager. SaveAsync turns the current default into a
 * single item and upserts it through the "AdjustmentPropertyDataService" service. Call
 * LoadFromProperties first so that the save reuses the stored item's Id.
 */
using System.Collections.Generic;
using Obmerio.Communication.Abstractions;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;
using System.Threading.Tasks;
using System;

namespace Obmerio.Communication.Wpf.ViewModels;

public class CommunicationOptionsViewModel : SimpleViewModel, IOptionsViewModel
{
    /// <summary>
    /// Holds the items from the last load, keyed by property name. Matching is ordinal, so it is
    /// case-sensitive.
    /// </summary>
    private readonly Dictionary<string, GenericPropertyItem> _loadedItems = new(StringComparer.Ordinal);

    private ICommunicationChannelManager ChannelManager => HostManager.GetRequiredService<ICommunicationChannelManager>();
    private IGenericPropertyService adjustmentPropertyService => HostManager.GetRequiredService<IGenericPropertyService>("AdjustmentPropertyDataService");

    public CommunicationOptionsViewModel()
    {
        TitleResourceKey = "Communication_Settings";
        SimpleDialogOptions = new DialogOptions { Size = DialogSize.Medium, Width = 480, Height = 160 };
    }

    public IReadOnlyList<string> SupportedChannels => ChannelManager.GetSupportedChannels();

    public string DefaultChannel
    {
        get => ChannelManager.DefaultChannel;
        set
        {
            if (ChannelManager.DefaultChannel != value)
            {
                ChannelManager.SetDefaultChannel(value);
                OnPropertyChanged(nameof(DefaultChannel));
            }
        }
    }

    public void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties)
    {
        // Clearing first stops items from an earlier load from surviving into this one.
        _loadedItems.Clear();
        foreach (var item in properties)
            _loadedItems[item.Key] = item.Value;

        // If the property is absent, ReadString returns null, and that null is passed to the
        // channel manager whenever it differs from the current default.
        DefaultChannel = ReadString("DefaultCommunicationChannel");
    }

    public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
    {
        var items = new List<GenericPropertyItem>
        {
            MakeItem(adjustmentId, "DefaultCommunicationChannel", DefaultChannel)
        };

        // The list holds exactly one item, and the service's response is returned unchanged.
        return await adjustmentPropertyService.UpsertItemsAsync(items);
    }

    /// <summary>
    /// Keeps the Id of the item with this name from the last load; when there is none, Id is
    /// Guid.Empty. MasterId ties the item to the given adjustment.
    /// </summary>
    private GenericPropertyItem MakeItem(Guid adjustmentId, string name, string? value)
    {
        _loadedItems.TryGetValue(name, out var existing);

        return new GenericPropertyItem
        {
            Id = existing?.Id ?? Guid.Empty,
            MasterId = adjustmentId,
            Name = name,
            Value = value
        };
    }

    /// <summary>
    /// Returns null both when the name was not loaded and when its stored Value is null.
    /// </summary>
    private string? ReadString(string name)
    {
        _loadedItems.TryGetValue(name, out var item);
        return item?.Value;
    }
}
