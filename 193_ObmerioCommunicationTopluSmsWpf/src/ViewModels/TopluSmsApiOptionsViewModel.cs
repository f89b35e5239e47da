/*
 * Maps TopluSms API settings between a name-keyed property dictionary and the model, and saves
 * them back as property items tied to an adjustment id. LoadFromProperties fills _loadedItems,
 * which both the Read helpers and MakeItem consult. Calling it before SaveAsync lets saved items
 * keep their existing Ids; otherwise every item is sent with Guid.Empty.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Communication.TopluSms.Wpf.ViewModels;

public class TopluSmsApiOptionsViewModel : SimpleViewModel<TopluSmsApiOptionsModel>, IOptionsViewModel
{
    /// <summary>
    /// Snapshot of the last loaded properties, keyed by exact, case-sensitive name.
    /// </summary>
    private readonly Dictionary<string, GenericPropertyItem> _loadedItems;

    /// <summary>
    /// Resolved from HostManager on every access rather than cached.
    /// </summary>
    private IGenericPropertyService adjustmentPropertyService =>
        HostManager.GetRequiredService<IGenericPropertyService>("AdjustmentPropertyDataService");

    public TopluSmsApiOptionsViewModel()
    {
        _loadedItems = new Dictionary<string, GenericPropertyItem>(StringComparer.Ordinal);

        Model = new TopluSmsApiOptionsModel();

        TitleResourceKey = "TopluSmsApi";

        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Small,
            Width = 640,
            Height = 300,
        };
    }

    public void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties)
    {
        // Cleared first so names missing from a new load don't keep stale values or Ids.
        _loadedItems.Clear();

        foreach (var kv in properties)
            _loadedItems[kv.Key] = kv.Value;

        Model.TopluSmsApiKey = ReadString("TopluSmsApiKey");
        Model.TopluSmsApiHash = ReadString("TopluSmsApiHash");
        Model.TopluSmsApiSender = ReadString("TopluSmsApiSender");
        Model.IsActive = ReadBool("TopluSmsIsActive", false);
    }



    public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
    {
        var items = new List<GenericPropertyItem>
        {
            MakeItem(adjustmentId, "TopluSmsApiKey", Model.TopluSmsApiKey),
            MakeItem(adjustmentId, "TopluSmsApiHash", Model.TopluSmsApiHash),
            MakeItem(adjustmentId, "TopluSmsApiSender", Model.TopluSmsApiSender),
            MakeItem(adjustmentId, "TopluSmsIsActive", Model.IsActive ? "1" : "0"),
        };

        return await adjustmentPropertyService.UpsertItemsAsync(items);
    }

    private GenericPropertyItem MakeItem(Guid adjustmentId, string name, string value)
    {
        // A name that was not loaded leaves old null, so the item gets Guid.Empty as its Id.
        _loadedItems.TryGetValue(name, out var old);

        return new GenericPropertyItem
        {
            Id = old?.Id ?? Guid.Empty,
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
    /// Accepts "true" or "false" in any case, or any integer: "True" gives true, "2" gives true and
    /// "0" gives false. Blank or unparsable text such as "yes" returns defaultValue.
    /// </summary>
    private bool ReadBool(string name, bool defaultValue = false)
    {
        var value = ReadString(name);

        if (string.IsNullOrWhiteSpace(value))
            return defaultValue;

        if (bool.TryParse(value, out var bolValue))
            return bolValue;

        if (int.TryParse(value, out var intValue))
            return intValue != 0;

        return defaultValue;
    }
}
