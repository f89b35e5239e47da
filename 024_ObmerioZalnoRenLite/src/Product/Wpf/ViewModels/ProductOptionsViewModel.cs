/*
 * Lets the user edit product options that are stored as named string properties under an
 * adjustment record. LoadFromProperties keeps the loaded items by name and fills the model from
 * them, falling back to defaults for missing or unreadable values. SaveAsync turns the model back
 * into one item per option and upserts them through the adjustment property service. Loading first
 * matters because saving reuses the Ids of the loaded items.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Settings;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.ViewModels;

public class ProductOptionsViewModel : SimpleViewModel<ProductOptionsModel>, IOptionsViewModel
{
    /// <summary>
    /// Loaded items keyed by exact, case-sensitive name; MakeItem reads their Ids when saving.
    /// </summary>
    private readonly Dictionary<string, GenericPropertyItem> _loadedItems =
        new(StringComparer.Ordinal);

    /// <summary>
    /// Resolved through the named registration on every access.
    /// </summary>
    private IGenericPropertyService adjustmentPropertyService => HostManager.GetRequiredService<IGenericPropertyService>(
        "EfAdjustmentPropertyRepository");
    
    public ProductOptionsViewModel()
    {
        Model = new ProductOptionsModel();
        TitleResourceKey = "ProductOptions";
        SimpleDialogOptions = new() { Size = DialogSize.ExtraLarge, Width = 640, Height = 300 };
    }
    public void LoadFromProperties(
        IReadOnlyDictionary<string, GenericPropertyItem> properties)
    {
        // Clearing first drops items from an earlier load that are absent now.
        _loadedItems.Clear();

        foreach (var item in properties)
        {
            _loadedItems[item.Key] = item.Value;
        }

        // The nameof property names are the stored keys, so renaming a model property changes
        // which stored value it reads and writes.
        Model.Product_RequireCode =
            ReadBool(nameof(ProductOptionsModel.Product_RequireCode), false);

        Model.Product_ValidateCodeUniqueness =
            ReadBool(nameof(ProductOptionsModel.Product_ValidateCodeUniqueness), false);

        Model.Product_AllowAdditionalBarcodeNumbers =
            ReadBool(nameof(ProductOptionsModel.Product_AllowAdditionalBarcodeNumbers), false);

        Model.Product_BarcodedSale =
            ReadBool(nameof(ProductOptionsModel.Product_BarcodedSale), true);

        Model.Product_BarcodeStart =
            ReadInt(nameof(ProductOptionsModel.Product_BarcodeStart), 0);

        Model.Product_BarcodeEnd =
            ReadInt(nameof(ProductOptionsModel.Product_BarcodeEnd), 7);
    }
    public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
    {
        // Booleans are written as "1" or "0" and integers as their text. A null integer is written
        // as a null value, which reads back as the default.
        List<GenericPropertyItem> items =
        [
            MakeItem(
                adjustmentId,
                nameof(ProductOptionsModel.Product_RequireCode),
                Model.Product_RequireCode ? "1" : "0"),

            MakeItem(
                adjustmentId,
                nameof(ProductOptionsModel.Product_ValidateCodeUniqueness),
                Model.Product_ValidateCodeUniqueness ? "1" : "0"),

            MakeItem(
                adjustmentId,
                nameof(ProductOptionsModel.Product_AllowAdditionalBarcodeNumbers),
                Model.Product_AllowAdditionalBarcodeNumbers ? "1" : "0"),

            MakeItem(
                adjustmentId,
                nameof(ProductOptionsModel.Product_BarcodedSale),
                Model.Product_BarcodedSale ? "1" : "0"),

            MakeItem(
                adjustmentId,
                nameof(ProductOptionsModel.Product_BarcodeStart),
                Model.Product_BarcodeStart?.ToString()),

            MakeItem(
                adjustmentId,
                nameof(ProductOptionsModel.Product_BarcodeEnd),
                Model.Product_BarcodeEnd?.ToString())
        ];
       

        return await adjustmentPropertyService.UpsertItemsAsync(items);
    }
    
    private GenericPropertyItem MakeItem(
        Guid adjustmentId,
        string name,
        string? value)
    {
        // Reuses the Id of the item loaded under the same name; a name that was not loaded gets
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

    private int? ReadInt(
        string name,
        int? defaultValue = null)
    {
        var value = ReadString(name);

        if (string.IsNullOrWhiteSpace(value))
            return defaultValue;

        // Unparsable text such as "abc" falls back to the default, just like a missing value.
        return int.TryParse(value, out var result)
            ? result
            : defaultValue;
    }

    private bool ReadBool(
        string name,
        bool defaultValue = false)
    {
        var value = ReadString(name);

        if (string.IsNullOrWhiteSpace(value))
            return defaultValue;

        // Accepts both forms. "true" parses directly, while "1" fails that parse and becomes true
        // through the integer check, so saved "1" and "0" values round-trip.
        if (bool.TryParse(value, out var result))
            return result;

        if (int.TryParse(value, out var numeric))
            return numeric != 0;

        return defaultValue;
    }
}
