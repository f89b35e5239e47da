/*
 * Edits the stock options for one adjustment. LoadFromProperties caches the name/value property
 * rows and fills the model from them. SaveAsync writes the model back through a property service
 * resolved by name. Loading first lets a save reuse each row's Id.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Settings;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Stock.Wpf.ViewModels;

public class StockOptionsViewModel : SimpleViewModel<StockOptionsModel>, IOptionsViewModel
{
    private readonly Dictionary<string, GenericPropertyItem> _loadedItems;
    
    /// <summary>
    /// Resolved from HostManager on every access rather than cached.
    /// </summary>
    IGenericPropertyService adjustmentPropertyService => HostManager.GetRequiredService<IGenericPropertyService>("EfAdjustmentPropertyRepository")!;

    public StockOptionsViewModel()
    {
        _loadedItems = new Dictionary<string, GenericPropertyItem>(StringComparer.Ordinal);
        Model = new StockOptionsModel();
        TitleResourceKey = "StockOptions";
        SimpleDialogOptions = new DialogOptions { Size = DialogSize.Medium, Width = 640, Height = 300 };
    }

    public void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties)
    {
        // Clearing first drops names left from an earlier load, so their Ids are not reused.
        _loadedItems.Clear();
        foreach (var kv in properties)
        {
            _loadedItems[kv.Key] = kv.Value;
        }
        // A missing setting reads as true.
        Model.Stock_AllowNegative = ReadBool("Stock_AllowNegative", true);
    }

    public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
    {
        // Stored as "1" or "0", which ReadBool reads back through its integer branch.
        var items = new List<GenericPropertyItem>
        {
            MakeItem(adjustmentId, "Stock_AllowNegative", Model.Stock_AllowNegative ? "1" : "0"),
        };

        return await adjustmentPropertyService.UpsertItemsAsync(items);
    }

    private GenericPropertyItem MakeItem(Guid adjustmentId, string name, string value)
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

    private string? ReadString(string name)
    {
        _loadedItems.TryGetValue(name, out var item);
        return item?.Value;
    }

    /// <summary>
    /// Accepts "true" or "false" in any case, then integers, where "0" is false and "1" or "-3" is
    /// true; blank or other text gives the default.
    /// </summary>
    private bool ReadBool(string name, bool defaultValue = false)
    {
        var raw = ReadString(name);
        if (string.IsNullOrWhiteSpace(raw)) return defaultValue;
        if (bool.TryParse(raw, out var b)) return b;
        if (int.TryParse(raw, out var i)) return i != 0;
        return defaultValue;
    }
}
