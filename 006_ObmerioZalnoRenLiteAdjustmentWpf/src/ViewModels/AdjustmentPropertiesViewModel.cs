using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.AdjustmentProperties;
using Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Dtos;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Wpf.ViewModels;

/// <summary>
/// Holds the editable UI representation of adjustment properties and translates
/// them to/from generic <see cref="AdjustmentPropertyDto"/> rows.
/// </summary>
public class AdjustmentPropertiesViewModel : BindableBase
{
    /// <summary>
    /// This is resolved from the host container on every access, so each call uses whatever
    /// registration is current.
    /// </summary>
    private IAdjustmentPropertyAppService propertyDataService
        => HostManager.GetRequiredService<IAdjustmentPropertyAppService>();

    // Property rows of the current adjustment, keyed by name.
    private readonly Dictionary<string, AdjustmentPropertyDto> propertiesByName
        = new(StringComparer.Ordinal);

    public AdjustmentPropertiesViewModel()
    {
    }

    #region Editable fields

    private string? customerBalanceNotificationTemplateText;
    public string? CustomerBalanceNotificationTemplateText
    {
        get => customerBalanceNotificationTemplateText;
        set => SetProperty(ref customerBalanceNotificationTemplateText, value);
    }

    private string? overdueInstallmentNotificationTemplateText;
    public string? OverdueInstallmentNotificationTemplateText
    {
        get => overdueInstallmentNotificationTemplateText;
        set => SetProperty(ref overdueInstallmentNotificationTemplateText, value);
    }

    private string? overdueInstallmentDetailNotificationTemplateText;
    public string? OverdueInstallmentDetailNotificationTemplateText
    {
        get => overdueInstallmentDetailNotificationTemplateText;
        set => SetProperty(ref overdueInstallmentDetailNotificationTemplateText, value);
    }

    private string? sqlServerBackupPath;
    public string? SqlServerBackupPath
    {
        get => sqlServerBackupPath;
        set => SetProperty(ref sqlServerBackupPath, value);
    }

    #endregion

    /// <summary>
    /// Public read-only view of the current property rows keyed by name.
    /// </summary>
    public IReadOnlyDictionary<string, GenericPropertyItem?> PropertiesByName
        => propertiesByName.ToDictionary(
            kv => kv.Key,
            kv => new GenericPropertyItem { Name = kv.Value.Name, Value = kv.Value.Value },
            StringComparer.Ordinal);

    /// <summary>
    /// Convenience wrapper for callers that just need to load properties by id.
    /// </summary>
    public async Task LoadAsync(Guid adjustmentId)
    {
        propertiesByName.Clear();
        // An empty id means the adjustment has not been saved yet, so there is nothing to fetch.
        if (adjustmentId == Guid.Empty)
        {
            // Reset for the "new model" case without issuing a request.
            CustomerBalanceNotificationTemplateText = string.Empty;
            OverdueInstallmentNotificationTemplateText = string.Empty;
            OverdueInstallmentDetailNotificationTemplateText = string.Empty;
            return;
        }

        var result = await propertyDataService.GetByAdjustmentIdAsync(adjustmentId);
        // When the fetch fails, the fields keep their previous values even though the row map was
        // cleared above.
        if (!result.TryGetData(out List<AdjustmentPropertyDto>? rows))
            return;

        Load(rows);
    }

    /// <summary>
    /// Loads the editable representation from the list of generic properties the
    /// caller already fetched. Rows without a name are ignored.
    /// </summary>
    public void Load(IEnumerable<AdjustmentPropertyDto> properties)
    {
        propertiesByName.Clear();
        // A null sequence is treated as empty, and null rows fail the name check below.
        foreach (var p in properties ?? [])
        {
            if (string.IsNullOrWhiteSpace(p?.Name)) continue;
            // A later row with the same name overwrites an earlier one, so on load the last
            // duplicate wins, while SaveAsync updates the first.
            propertiesByName[p.Name!] = p;
        }

        CustomerBalanceNotificationTemplateText =
            ReadString("CustomerBalanceNotificationTemplateText");
        OverdueInstallmentNotificationTemplateText =
            ReadString("OverdueInstallmentNotificationTemplateText");
        OverdueInstallmentDetailNotificationTemplateText =
            ReadString("OverdueInstallmentDetailNotificationTemplateText");
        SqlServerBackupPath = ReadString("SqlServerBackupPath");
    }

    /// <summary>
    /// Persists the editable fields back to the server, updating existing rows
    /// by name and adding the ones that are missing.
    /// </summary>
    public async Task<ServiceResponse<AdjustmentPropertyDto?>> SaveAsync(Guid adjustmentId)
    {
        // Re-read the rows so that a row the server added since the last load
        // is updated rather than added a second time.
        var refreshed = await propertyDataService.GetByAdjustmentIdAsync(adjustmentId);
        // The failure is passed on as-is, and no upsert runs.
        if (!refreshed.TryGetData(out List<AdjustmentPropertyDto>? rows))
            return ServiceResponseBuilder.FromResult<AdjustmentPropertyDto?>(refreshed, null);

        // Blank-named rows are skipped, and when the server holds several rows with one name the
        // first wins and only that one is updated. Name matching is ordinal, so
        // "sqlserverbackuppath" would not match and a new row would be added.
        var existingByName = rows!
            .Where(x => !string.IsNullOrWhiteSpace(x?.Name))
            .GroupBy(x => x.Name!, StringComparer.Ordinal)
            .ToDictionary(g => g.Key, g => g.First(), StringComparer.Ordinal);

        // Each step is saved on its own and the loop stops at the first failure. Rows saved before
        // it stay saved, so a failed save can leave the server partly updated.
        var steps = await UpsertProperty(existingByName, adjustmentId,
            "CustomerBalanceNotificationTemplateText", CustomerBalanceNotificationTemplateText);
        if (!steps.TryEnsureSuccess()) return steps;

        steps = await UpsertProperty(existingByName, adjustmentId,
            "OverdueInstallmentNotificationTemplateText", OverdueInstallmentNotificationTemplateText);
        if (!steps.TryEnsureSuccess()) return steps;

        steps = await UpsertProperty(existingByName, adjustmentId,
            "OverdueInstallmentDetailNotificationTemplateText", OverdueInstallmentDetailNotificationTemplateText);
        if (!steps.TryEnsureSuccess()) return steps;

        steps = await UpsertProperty(existingByName, adjustmentId,
            "SqlServerBackupPath", SqlServerBackupPath);
        if (!steps.TryEnsureSuccess()) return steps;

        // Success carries no data because several rows may have been written.
        return ServiceResponseBuilder.Success<AdjustmentPropertyDto?>(null);
    }

    /// <summary>Updates an existing row or inserts a new one.</summary>
    private async Task<ServiceResponse<AdjustmentPropertyDto>> UpsertProperty(
        Dictionary<string, AdjustmentPropertyDto> existingByName,
        Guid adjustmentId,
        string name,
        string? value)
    {
        if (existingByName.TryGetValue(name, out var existing))
        {
            // This changes the row just fetched in SaveAsync, not the one held in
            // propertiesByName, which keeps the values from the last load.
            existing.Value = value;
            return await propertyDataService.UpdateAsync(existing.Id, existing);
        }

        // Only the adjustment id, name and value are set; every other field keeps its default for
        // the server to fill.
        return await propertyDataService.AddAsync(new AdjustmentPropertyDto
        {
            AdjustmentId = adjustmentId,
            Name = name,
            Value = value,
        });
    }

    /// <summary>
    /// Null when no row has this name or the row's value is null.
    /// </summary>
    private string? ReadString(string name)
        => propertiesByName.TryGetValue(name, out var p) ? p.Value : null;

    /// <summary>
    /// Blank or non-numeric text falls back to the default, so "12" gives 12 while "" and "abc"
    /// give defaultValue.
    /// </summary>
    private int? ReadInt(string name, int? defaultValue = null)
    {
        var raw = ReadString(name);
        if (string.IsNullOrWhiteSpace(raw)) return defaultValue;
        return int.TryParse(raw, out var n) ? n : defaultValue;
    }

    /// <summary>
    /// bool.TryParse ignores case, so "True" and "false" parse. Any non-zero integer is true, so
    /// "0" gives false and "2" or "-1" give true.
    /// </summary>
    private bool ReadBool(string name, bool defaultValue)
    {
        var raw = ReadString(name);
        if (string.IsNullOrWhiteSpace(raw)) return defaultValue;
        // Accept both boolean and numeric spellings.
        if (bool.TryParse(raw, out var b)) return b;
        if (int.TryParse(raw, out var i)) return i != 0;
        return defaultValue;
    }
}
