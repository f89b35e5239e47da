/*
 * Edits WhatsApp Business settings kept as named generic property items under an adjustment id.
 * LoadFromProperties copies the given items into a by-name cache and fills the model from them.
 * SaveAsync builds four items from the model and upserts them through the
 * "AdjustmentPropertyDataService". The cache links the two: saved items reuse the Ids of loaded
 * items with the same name, so LoadFromProperties has to run first for existing rows to keep their
 * Ids; otherwise every Id is Guid.Empty.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Communication.WhatsApp.Wpf.ViewModels;

public class WhatsAppBusinessApiOptionsViewModel : SimpleViewModel<WhatsAppBusinessApiOptionsModel>, IOptionsViewModel
{
    /// <summary>
    /// Ordinal comparison makes lookups case-sensitive, so property names must match exactly.
    /// </summary>
    private readonly Dictionary<string, GenericPropertyItem> _loadedItems = new(StringComparer.Ordinal);

    /// <summary>
    /// Resolved again on each access rather than stored.
    /// </summary>
    private IGenericPropertyService? adjustmentPropertyService =>
        HostManager.GetRequiredService<IGenericPropertyService>("AdjustmentPropertyDataService");

    public WhatsAppBusinessApiOptionsViewModel()
    {
        Model = new WhatsAppBusinessApiOptionsModel();
        TitleResourceKey = "WhatsAppBusinessApi";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Width = 640,
            Height = 300
        };
    }

    public void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties)
    {
        // Clearing first stops names from an earlier load from supplying values or Ids when they
        // are absent from the new set.
        _loadedItems.Clear();
        foreach (var kv in properties)
            _loadedItems[kv.Key] = kv.Value;

        Model.WhatsAppBusinessPhoneNumberId = ReadString("WhatsAppBusinessPhoneNumberId");
        Model.WhatsAppBusinessAccessToken = ReadString("WhatsAppBusinessAccessToken");
        Model.WhatsAppBusinessApiVersion = ReadString("WhatsAppBusinessApiVersion");
        // A missing or unparsable flag gives false.
        Model.IsActive = ReadBool("WhatsAppBusinessIsActive", false);
    }

    public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
    {
        var items = new List<GenericPropertyItem>
        {
            MakeItem(adjustmentId, "WhatsAppBusinessPhoneNumberId", Model.WhatsAppBusinessPhoneNumberId),
            MakeItem(adjustmentId, "WhatsAppBusinessAccessToken", Model.WhatsAppBusinessAccessToken),
            MakeItem(adjustmentId, "WhatsAppBusinessApiVersion", Model.WhatsAppBusinessApiVersion),
            MakeItem(adjustmentId, "WhatsAppBusinessIsActive", Model.IsActive ? "1" : "0")
        };

        return await adjustmentPropertyService.UpsertItemsAsync(items);
    }

    private GenericPropertyItem MakeItem(Guid adjustmentId, string name, string? value)
    {
        // For a name that was not loaded, existing stays null and the item gets Guid.Empty as its
        // Id.
        _loadedItems.TryGetValue(name, out var existing);
        return new GenericPropertyItem
        {
            Id = existing?.Id ?? Guid.Empty,
            MasterId = adjustmentId,
            Name = name,
            Value = value
        };
    }

    private string? ReadString(string name)
    {
        _loadedItems.TryGetValue(name, out var item);
        return item?.Value;
    }

    /// <summary>
    /// Examples: "True" gives true through bool.TryParse; "0" gives false and "2" gives true
    /// through int.TryParse; "yes", null or whitespace gives defaultValue.
    /// </summary>
    private bool ReadBool(string name, bool defaultValue = false)
    {
        var raw = ReadString(name);
        if (string.IsNullOrWhiteSpace(raw)) return defaultValue;
        if (bool.TryParse(raw, out var parsedBool)) return parsedBool;
        if (int.TryParse(raw, out var parsedInt)) return parsedInt != 0;
        return defaultValue;
    }
}
