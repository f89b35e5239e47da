/*
 * Edits invoice settings that are stored as named string properties under an adjustment master id.
 * LoadFromProperties copies the incoming items into _loadedItems and parses them into Model.
 * SaveAsync turns Model back into five items, reusing each loaded item's Id where one exists. It
 * then upserts them through a property service resolved by key. LoadFromProperties must run before
 * SaveAsync, so that existing Ids are known.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Invoice.Application.Contracts.Settings;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Invoice.Wpf.ViewModels;

public class InvoiceOptionsViewModel : SimpleViewModel<InvoiceOptionsModel>, IOptionsViewModel
{
    /// <summary>
    /// Holds the items from the last load, keyed by property name with case-sensitive ordinal
    /// comparison.
    /// </summary>
    private readonly Dictionary<string, GenericPropertyItem> _loadedItems = new(StringComparer.Ordinal);

    /// <summary>
    /// The service is resolved by its key on every access rather than cached.
    /// </summary>
    private IGenericPropertyService adjustmentPropertyService =>
        HostManager.GetRequiredService<IGenericPropertyService>("EfAdjustmentPropertyRepository");

    public IReadOnlyList<CodeDisplayName<string>> InvoicePriceDisplayTypes { get; }

    public InvoiceOptionsViewModel()
    {
        Model = new InvoiceOptionsModel();
        TitleResourceKey = "InvoiceOptions";

        // The "as" cast yields null when the resolved loader is not a PriceDisplayTypeManager, so
        // this list can be null.
        InvoicePriceDisplayTypes = (HostManager.GetRequiredService<IManagerLoader>("PriceDisplayTypeManager") as PriceDisplayTypeManager)?.PriceDisplayTypes;

        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Large,
            Width = 640,
            Height = 360
        };
    }

    public void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties)
    {
        // Clearing first keeps names absent from the new load from holding onto Ids from an
        // earlier one.
        _loadedItems.Clear();
        foreach (var item in properties)
        {
            _loadedItems[item.Key] = item.Value;
        }

        Model.Invoice_CaseDefinitionId = ReadGuid("Invoice_CaseDefinitionId");
        Model.Invoice_CaseDefinitionId2 = ReadGuid("Invoice_CaseDefinitionId2");
        // Only a missing name or null value falls back to "VatIncluded"; an empty stored string is
        // kept as it is.
        Model.Invoice_DefaultPriceDisplayType = ReadString("Invoice_DefaultPriceDisplayType") ?? "VatIncluded";
        Model.Invoice_ValidateDocumentNumberUniqueness = ReadBool("Invoice_ValidateDocumentNumberUniqueness");
        Model.Invoice_ValidateInvoiceNumberUniqueness = ReadBool("Invoice_ValidateInvoiceNumberUniqueness");
    }

    public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
    {
        // Null case ids are saved as null values. The booleans are written as "True" or "False",
        // which ReadBool parses back.
        var items = new List<GenericPropertyItem>
        {
            MakeItem(adjustmentId, "Invoice_CaseDefinitionId", Model.Invoice_CaseDefinitionId?.ToString()),
            MakeItem(adjustmentId, "Invoice_CaseDefinitionId2", Model.Invoice_CaseDefinitionId2?.ToString()),
            MakeItem(adjustmentId, "Invoice_DefaultPriceDisplayType", Model.Invoice_DefaultPriceDisplayType),
            MakeItem(adjustmentId, "Invoice_ValidateDocumentNumberUniqueness", Model.Invoice_ValidateDocumentNumberUniqueness.ToString()),
            MakeItem(adjustmentId, "Invoice_ValidateInvoiceNumberUniqueness", Model.Invoice_ValidateInvoiceNumberUniqueness.ToString())
        };

        return await adjustmentPropertyService.UpsertItemsAsync(items);
    }

    private GenericPropertyItem MakeItem(Guid adjustmentId, string name, string? value)
    {
        // An unknown name leaves existing null, so the item gets Guid.Empty as its Id.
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
        _loadedItems.TryGetValue(name, out var value);
        return value?.Value;
    }

    /// <summary>
    /// A missing value or one that is not a valid Guid reads as null.
    /// </summary>
    private Guid? ReadGuid(string name) => Guid.TryParse(ReadString(name), out var value) ? value : null;

    /// <summary>
    /// A blank value or one that is not an integer returns defaultValue.
    /// </summary>
    private int? ReadInt(string name, int? defaultValue = null)
    {
        var value = ReadString(name);
        if (string.IsNullOrWhiteSpace(value)) return defaultValue;
        return int.TryParse(value, out var parsed) ? parsed : defaultValue;
    }

    /// <summary>
    /// Accepts "true" or "false" in any letter case, or an integer where nonzero means true. For
    /// example, "1" gives true, "0" gives false, and "yes" gives defaultValue.
    /// </summary>
    private bool ReadBool(string name, bool defaultValue = false)
    {
        var value = ReadString(name);
        if (string.IsNullOrWhiteSpace(value)) return defaultValue;
        if (bool.TryParse(value, out var parsed)) return parsed;
        if (int.TryParse(value, out var parsedInt)) return parsedInt != 0;
        return defaultValue;
    }
}
