using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Communication.Telegram.Wpf.ViewModels;

/// <summary>
/// Drives <see cref="Views.TelegramApiSettingsView"/>.
/// Loads and saves the Telegram service AdjustmentProperty entries:
/// <list type="bullet">
///   <item><c>TelegramBotToken</c>          — Bot static API bearer token</item>
///   <item><c>TelegramClientApiId</c>        — Telegram MTProto api_id</item>
///   <item><c>TelegramClientApiHash</c>      — Telegram MTProto api_hash</item>
///   <item><c>TelegramClientPhoneNumber</c>  — phone number for Client API auth</item>
///   <item><c>TelegramDefaultChatId</c>      — default chat ID for outgoing messages</item>
///   <item><c>TelegramIsActive</c>           — whether the Telegram integration is active</item>
/// </list>
/// </summary>
public class TelegramApiSettingsViewModel: SimpleViewModel<TelegramApiOptionsModel>
{
    /// <summary>
    /// Remembers the items from the last load by exact, case-sensitive name so a save can reuse
    /// their ids.
    /// </summary>
    private readonly Dictionary<string, AdjustmentPropertyItem> _loadedItems = new(StringComparer.Ordinal);
    /// <summary>
    /// Resolved on each access rather than in the constructor, because the constructor takes no
    /// parameters.
    /// </summary>
    private IAdjustmentPropertyService adjustmentPropertyService => HostManager.GetRequiredService<IAdjustmentPropertyService>();

    public TelegramApiSettingsViewModel()
    {
        Model = new TelegramApiOptionsModel();
        TitleResourceKey = "TelegramApi";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Width = 640,
            Height = 360
        };
    }

    /// <summary>
    /// Loads values from a dictionary of AdjustmentProperty items keyed by name.
    /// Call this after the ViewModel is set and before showing the view.
    /// </summary>
    /// <param name="properties">Property items returned by the application, keyed by name.</param>
    public void LoadFromProperties(IReadOnlyDictionary<string, AdjustmentPropertyItem> properties)
    {
        // Clearing first keeps an item from an earlier load from lending its id to a save after a
        // reload that lacks it.
        _loadedItems.Clear();
        foreach (KeyValuePair<string, AdjustmentPropertyItem> pair in properties)
            _loadedItems[pair.Key] = pair.Value;

        // A missing key gives null for strings and ints and false for the active flag.
        Model.TelegramBotToken = ReadString("TelegramBotToken");
        Model.TelegramDefaultChatId = ReadString("TelegramDefaultChatId");
        Model.TelegramClientApiId = ReadInt("TelegramClientApiId");
        Model.TelegramClientApiHash = ReadString("TelegramClientApiHash");
        Model.TelegramClientPhoneNumber = ReadString("TelegramClientPhoneNumber");
        Model.IsActive = ReadBool("TelegramIsActive");
    }

    /// <summary>
    /// Builds the <see cref="AdjustmentPropertyItem"/> records from the model and persists them
    /// through the adjustment property service.
    /// </summary>
    /// <param name="adjustmentId">The adjustment ID used to scope the properties.</param>
    /// <returns>The service response holding the persisted AdjustmentProperty items.</returns>
    public async Task<ServiceResponse<List<AdjustmentPropertyItem>>> SaveAsync(int adjustmentId)
    {
        // Every save writes all six entries, null values included, whether or not they changed.
        List<AdjustmentPropertyItem> items =
        [
            MakeItem(adjustmentId, "TelegramBotToken", Model.TelegramBotToken),
            MakeItem(adjustmentId, "TelegramDefaultChatId", Model.TelegramDefaultChatId),
            MakeItem(adjustmentId, "TelegramClientApiId", Model.TelegramClientApiId?.ToString()),
            MakeItem(adjustmentId, "TelegramClientApiHash", Model.TelegramClientApiHash),
            MakeItem(adjustmentId, "TelegramClientPhoneNumber", Model.TelegramClientPhoneNumber),
            MakeItem(adjustmentId, "TelegramIsActive", Model.IsActive ? "1" : "0")
        ];

        return await adjustmentPropertyService.UpsertItemsAsync(items);
    }

    private AdjustmentPropertyItem MakeItem(int adjustmentId, string name, string? value)
    {
        // Id 0 marks a new item for the upsert; a name loaded earlier keeps its stored id.
        _loadedItems.TryGetValue(name, out AdjustmentPropertyItem? existing);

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
        _loadedItems.TryGetValue(name, out AdjustmentPropertyItem? existing);
        return existing?.Value;
    }

    private int? ReadInt(string name)
    {
        string? value = ReadString(name);
        // Text that is not a whole number, such as "12a" or a value beyond int range, reads as
        // null.
        return int.TryParse(value, out int parsed) ? parsed : null;
    }

    private bool ReadBool(string name, bool defaultValue = false)
    {
        string? value = ReadString(name);
        if (string.IsNullOrWhiteSpace(value))
            return defaultValue;

        if (bool.TryParse(value, out bool parsedBool))
            return parsedBool;

        // Any non-zero integer counts as true, so "2" loads as active; other text falls back to
        // the default.
        return int.TryParse(value, out int parsedInt) ? parsedInt != 0 : defaultValue;
    }
}
