/*
 * Edits the currency option of an adjustment document, which is kept as named generic properties.
 * LoadFromProperties copies the caller's properties into a local map and fills the model, and
 * SaveAsync turns the model back into property items and hands them to an upsert service. Calling
 * LoadFromProperties first lets saved items carry the Ids of the properties they replace.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Settings;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Core.Data; 
using Obmerio.Core.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf.ViewModels;

/// <summary>
/// General options of an adjustment document, stored as generic properties.
/// </summary>
public class MainOptionsViewModel : SimpleViewModel<MainOptionsModel>, IOptionsViewModel
{
    private readonly Dictionary<string, GenericPropertyItem> _loadedItems;
    /// <summary>
    /// Expression-bodied, so the service is resolved from the host on every access rather than
    /// held.
    /// </summary>
    private IGenericPropertyService adjustmentPropertyService =>
        HostManager.GetRequiredService<IGenericPropertyService>("EfAdjustmentPropertyRepository");

    public MainOptionsViewModel()
    {
        _loadedItems = new Dictionary<string, GenericPropertyItem>(StringComparer.Ordinal);

        Model = new MainOptionsModel();

        TitleResourceKey = "GeneralInfo";

        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Adaptive,
            Width = 640,
            Height = 220
        };
    }

    public void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties)
    {
        // Clearing first drops properties from an earlier load, so Ids from another document are
        // not reused.
        _loadedItems.Clear();
        foreach (var kvp in properties)
        {
            _loadedItems[kvp.Key] = kvp.Value;
        }

        Model.Main_CurrencyType = ReadString("Main_CurrencyType", "TRY");
    }

    public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
    {
        var items = new List<GenericPropertyItem>
        {
            MakeItem(adjustmentId, "Main_CurrencyType", Model.Main_CurrencyType)
        };

        return await adjustmentPropertyService.UpsertItemsAsync(items);
    }

    private GenericPropertyItem MakeItem(Guid adjustmentId, string name, string? value)
    {
        _loadedItems.TryGetValue(name, out var existing);

        // A property missing from the last load gets Guid.Empty as its Id.
        return new GenericPropertyItem
        {
            Id = existing?.Id ?? Guid.Empty,
            MasterId = adjustmentId,
            Name = name,
            Value = value
        };
    }

    private string? ReadString(string name, string? defaultValue = null)
    {
        _loadedItems.TryGetValue(name, out var item);
        // A missing, empty or whitespace-only value falls back to the default, so "  " for
        // Main_CurrencyType yields "TRY".
        return !string.IsNullOrWhiteSpace(item?.Value) ? item!.Value : defaultValue;
    }
}
