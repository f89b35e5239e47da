/*
 * Maps a flat dictionary of generic properties onto TelegramApiOptionsModel and back again.
 * LoadFromProperties copies the incoming items into _loadedItems and then fills each model field
 * from the item of the same name. SaveAsync builds one item per field, six in all, and sends them
 * together to the adjustment property service. That service is resolved from the host manager each
 * time it is used. Each item reuses the Id of the loaded item with the same name, and gets
 * Guid.Empty when that name was never loaded. Calling LoadFromProperties before SaveAsync is what
 * carries the existing Ids forward.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Wpf.Abstractions.ViewModels;
using RuntimeHostManager = Obmerio.Core.Common.HostManager;
using IOptionsViewModel = global::Obmerio.Core.ViewModels.IOptionsViewModel;

namespace Obmerio.Communication.Telegram.Wpf.ViewModels;


public class TelegramApiOptionsViewModel : SimpleViewModel<TelegramApiOptionsModel>, IOptionsViewModel
{
    /// <summary>
    /// Holds a copy of the last loaded properties, keyed case-sensitively by ordinal comparison. It
    /// supplies the values read on load and the existing Ids written on save.
    /// </summary>
    private readonly Dictionary<string, GenericPropertyItem> _loadedItems;

    /// <summary>
    /// Gets the shared adjustment property service used to persist Telegram API options.
    /// </summary>
    private IGenericPropertyService adjustmentPropertyService => RuntimeHostManager.GetRequiredService<IGenericPropertyService>("AdjustmentPropertyDataService");

    /// <summary>
    /// Initializes a new instance of the <see cref="TelegramApiOptionsViewModel"/> class.
    /// </summary>
    public TelegramApiOptionsViewModel()
    {
        _loadedItems = new(StringComparer.Ordinal);
        
        Model = new TelegramApiOptionsModel();
        TitleResourceKey = "TelegramApi";
        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Width = 640,
            Height = 360
        };
    }

    /// <summary>
    /// Loads the Telegram API configuration stored in generic properties.
    /// </summary>
    /// <param name="properties">Generic properties keyed by property name.</param>
    public void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties)
    {
        // It is cleared first so that a name missing from a new load does not keep the value or Id
        // from an earlier load.
        _loadedItems.Clear();

        foreach (var (key, item) in properties)
        {
            _loadedItems[key] = item;
        }

        Model.TelegramBotToken = ReadString(nameof(Model.TelegramBotToken));
        Model.TelegramDefaultChatId = ReadString(nameof(Model.TelegramDefaultChatId));
        Model.TelegramClientApiId = ReadInt(nameof(Model.TelegramClientApiId));
        Model.TelegramClientApiHash = ReadString(nameof(Model.TelegramClientApiHash));
        Model.TelegramClientPhoneNumber = ReadString(nameof(Model.TelegramClientPhoneNumber));
        // IsActive is stored under the literal TelegramIsActive rather than a nameof key. It must
        // stay identical to the name used in SaveAsync.
        Model.IsActive = ReadBool("TelegramIsActive");
    }

    /// <summary>
    /// Persists the Telegram API options to the shared generic properties store.
    /// </summary>
    /// <param name="adjustmentId">The parent adjustment id.</param>
    /// <returns>Service response with persisted generic properties.</returns>
    public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
    {
        var items = new List<GenericPropertyItem> 
        {
           MakeItem(adjustmentId, nameof(Model.TelegramBotToken), Model.TelegramBotToken),
           MakeItem(adjustmentId, nameof(Model.TelegramDefaultChatId), Model.TelegramDefaultChatId),
           MakeItem(adjustmentId, nameof(Model.TelegramClientApiId), Model.TelegramClientApiId?.ToString()),
           MakeItem(adjustmentId, nameof(Model.TelegramClientApiHash), Model.TelegramClientApiHash),
           MakeItem(adjustmentId, nameof(Model.TelegramClientPhoneNumber), Model.TelegramClientPhoneNumber),
           MakeItem(adjustmentId, "TelegramIsActive", Model.IsActive ? "1" : "0"),
        };

        return await adjustmentPropertyService.UpsertItemsAsync(items);
    }

    private GenericPropertyItem MakeItem(Guid adjustmentId, string name, string? value)
    {
        // existing stays null when the name was not loaded, which makes the Id fall back to
        // Guid.Empty.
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

    private int? ReadInt(string name)
    {
        var value = ReadString(name);
        // Blank or non-numeric text such as "abc" gives null rather than 0, so an unset id stays
        // distinct from zero.
        return string.IsNullOrWhiteSpace(value) || !int.TryParse(value, out var parsedValue)
            ? null
            : parsedValue;
    }

    private bool ReadBool(string name, bool defaultValue = false)
    {
        var value = ReadString(name);
        if (string.IsNullOrWhiteSpace(value))
        {
            return defaultValue;
        }

        // Tries bool first and then integer. For example, "True" gives true, "1" or "-5" give
        // true, "0" gives false, and "yes" gives defaultValue.
        return bool.TryParse(value, out var parsedValue)
            ? parsedValue
            : int.TryParse(value, out var numericValue)
                ? numericValue != 0
                : defaultValue;
    }
}
