/*
 * Edits SMTP settings that are stored as named adjustment property items. LoadFromProperties
 * should run before SaveAsync. It caches the items by name and parses their string values into the
 * model. SaveAsync then builds one item per setting, taking each item's id from the cache, and
 * hands them to the property service's upsert.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Communication.EMail.Wpf.ViewModels;

public class SmtpSettingsViewModel : SimpleViewModel<SmtpSettingsModel>
{
    /// <summary>
    /// Keyed by exact, case-sensitive name; MakeItem takes ids from here, so it must hold the rows
    /// that the save targets.
    /// </summary>
    private readonly Dictionary<string, AdjustmentPropertyItem> _loadedItems;

    /// <summary>
    /// Resolved from the host on every access instead of being captured in the constructor.
    /// </summary>
    private IAdjustmentPropertyService adjustmentPropertyService =>
        HostManager.GetRequiredService<IAdjustmentPropertyService>();

    public SmtpSettingsViewModel()
    {
        _loadedItems = new Dictionary<string, AdjustmentPropertyItem>(StringComparer.Ordinal);
        Model = new SmtpSettingsModel();
        TitleResourceKey = "SmtpSettings";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Custom,
            Width = 640,
            Height = 400
        };
    }

    public void LoadFromProperties(IReadOnlyDictionary<string, AdjustmentPropertyItem> properties)
    {
        // Clearing first means names missing from a new load supply no stale ids or values.
        _loadedItems.Clear();
        foreach (var kv in properties) _loadedItems[kv.Key] = kv.Value;

        Model.Host = ReadString("SmtpHost");
        Model.Port = ReadInt("SmtpPort");
        Model.UseSsl = ReadBool("SmtpUseSsl");
        Model.RequiresAuthentication = ReadBool("SmtpRequiresAuthentication");
        Model.UserName = ReadString("SmtpUserName");
        Model.Password = ReadString("SmtpPassword");
        Model.FromAddress = ReadString("SmtpFromAddress");
        Model.FromDisplayName = ReadString("SmtpFromDisplayName");
        Model.IsActive = ReadBool("SmtpIsActive");
    }

    public async Task<ServiceResponse<List<AdjustmentPropertyItem>>> SaveAsync(int adjustmentId)
    {
        // Booleans are written as "1" or "0", which ReadBool reads back through its integer
        // branch; a null port is saved as a null value.
        var items = new List<AdjustmentPropertyItem>
        {
            MakeItem(adjustmentId, "SmtpHost", Model.Host),
            MakeItem(adjustmentId, "SmtpPort", Model.Port?.ToString()),
            MakeItem(adjustmentId, "SmtpUseSsl", Model.UseSsl ? "1" : "0"),
            MakeItem(adjustmentId, "SmtpRequiresAuthentication", Model.RequiresAuthentication ? "1" : "0"),
            MakeItem(adjustmentId, "SmtpUserName", Model.UserName),
            MakeItem(adjustmentId, "SmtpPassword", Model.Password),
            MakeItem(adjustmentId, "SmtpFromAddress", Model.FromAddress),
            MakeItem(adjustmentId, "SmtpFromDisplayName", Model.FromDisplayName),
            MakeItem(adjustmentId, "SmtpIsActive", Model.IsActive ? "1" : "0")
        };

        return await adjustmentPropertyService.UpsertItemsAsync(items);
    }

    private AdjustmentPropertyItem MakeItem(int adjustmentId, string name, string? value)
    {
        // A name that was never loaded leaves existing null, which gives Id 0.
        _loadedItems.TryGetValue(name, out var existing);
        return new AdjustmentPropertyItem
        {
            Id = existing?.Id ?? 0,
            AdjustmentId = adjustmentId,
            Name = name,
            Value = value
        };
    }

    private string? ReadString(string name)
    {
        _loadedItems.TryGetValue(name, out var item);
        return item?.Value;
    }

    private int? ReadInt(string name)
    {
        var raw = ReadString(name);
        if (string.IsNullOrWhiteSpace(raw)) return null;
        // Unparseable text such as "abc" yields null, the same as a missing or blank entry.
        return int.TryParse(raw, out var v) ? v : null;
    }

    private bool ReadBool(string name, bool defaultValue = false)
    {
        var raw = ReadString(name);
        if (string.IsNullOrWhiteSpace(raw)) return defaultValue;
        // Accepts "true" or "false" in any letter case, then any integer, so "0" gives false and
        // "2" gives true; any other text falls back to the default.
        if (bool.TryParse(raw, out var v)) return v;
        if (int.TryParse(raw, out var i)) return i != 0;
        return defaultValue;
    }
}
