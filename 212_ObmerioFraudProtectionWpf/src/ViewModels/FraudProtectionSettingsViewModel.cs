using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;

namespace Obmerio.FraudProtection.Wpf.ViewModels;
/// <summary>
/// ViewModel تنظیمات محافظت در برابر تقلب WPF
/// </summary>
public class FraudProtectionSettingsViewModel : SimpleViewModel<FraudProtectionSettingsModel>
{
    /// <summary>
    /// Keeps the items read in the last load so a save can reuse their ids; ordinal keys make names
    /// case-sensitive.
    /// </summary>
    private readonly Dictionary<string, AdjustmentPropertyItem> _loadedItems = new(StringComparer.Ordinal);

    /// <summary>
    /// Resolved on every access from the host rather than injected, so the host must be built
    /// before a save runs.
    /// </summary>
    private IAdjustmentPropertyService adjustmentPropertyService =>
        HostManager.GetRequiredService<IAdjustmentPropertyService>();

    /// <summary>
    /// سازنده ViewModel تنظیمات محافظت در برابر تقلب
    /// </summary>
    public FraudProtectionSettingsViewModel()
    {
        Model = new FraudProtectionSettingsModel();

        TitleResourceKey = "FraudProtectionSettings";

        SimpleDialogOptions = new DialogOptions
        {
            Size = DialogSize.Medium,
            Width = 640,
            Height = 320,
        };
        SyncFraudInfoCommand = new AsyncCommand(OnSyncFraudInfoCommand);
    }

    /// <summary>
    /// فرمان همگام سازی اطلاعات تقلب با سرور
    /// </summary>
    public IAsyncCommand SyncFraudInfoCommand { get; }

    /// <summary>
    /// بارگذاری تنظیمات مربوطه به تنظیمات محافظت در برابر تقلب
    /// </summary>
    /// <param name="properties"></param>
    public void LoadFromProperties(IReadOnlyDictionary<string, AdjustmentPropertyItem> properties)
    {
        // Cleared first so ids from a previous load never leak into the next save.
        _loadedItems.Clear();

        foreach (KeyValuePair<string, AdjustmentPropertyItem> item in properties)
            _loadedItems[item.Key] = item.Value;

        // A missing, blank or unparsable value counts as sharing allowed.
        Model.AllowShareFraudInfo = ReadBool("AllowShareFraudInfo", true);
        Model.LastFraudInfoSynchronizationDate = ReadDateTime("LastFraudInfoSynchronizationDate");
    }

    /// <summary>
    /// ذخیره تنظیمات محافظت در برابر تقلب
    /// </summary>
    /// <param name="adjustmentId"></param>
    /// <returns></returns>
    public async Task<ServiceResponse<List<AdjustmentPropertyItem>>> SaveAsync(int adjustmentId)
    {
        // Both properties are always written, even when one was never loaded.
        List<AdjustmentPropertyItem> items = new()
        {
            MakeItem(adjustmentId, "AllowShareFraudInfo", Model.AllowShareFraudInfo ? "1" : "0"),
            MakeItem(
                adjustmentId,
                "LastFraudInfoSynchronizationDate",
                Model.LastFraudInfoSynchronizationDate?.ToString("O"))
        };

        // The values here are written as "1"/"0" and round-trip ISO text, both of which the
        // readers below accept.
        return await adjustmentPropertyService.UpsertItemsAsync(items);
    }

    /// <summary>
    /// تعیین آیتم تنظیمات
    /// </summary>
    /// <param name="adjustmentId"></param>
    /// <param name="name"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    private AdjustmentPropertyItem MakeItem(int adjustmentId, string name, string? value)
    {
        _loadedItems.TryGetValue(name, out AdjustmentPropertyItem? existing);

        // Id stays 0 for a name absent from the last load, which marks a new item to the upsert.
        return new AdjustmentPropertyItem
        {
            Id = existing?.Id ?? 0,
            AdjustmentId = adjustmentId,
            Name = name,
            Value = value
        };
    }

    /// <summary>
    /// دریافت رشته
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    private string? ReadString(string name)
    {
        _loadedItems.TryGetValue(name, out AdjustmentPropertyItem? item);
        return item?.Value;
    }

    /// <summary>
    /// دریافت مقدار بولی
    /// </summary>
    /// <param name="name"></param>
    /// <param name="defaultValue"></param>
    /// <returns></returns>
    private bool ReadBool(string name, bool defaultValue = false)
    {
        string? value = ReadString(name);

        if (string.IsNullOrWhiteSpace(value))
            return defaultValue;

        // Accepts "true"/"false" in any letter case.
        if (bool.TryParse(value, out bool parsed))
            return parsed;

        // Accepts numeric text such as "1" or "0"; any non-zero number, e.g. "-2", reads as true.
        if (int.TryParse(value, out int numeric))
            return numeric != 0;

        return defaultValue;
    }

    /// <summary>
    /// دریافت تاریخ
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    private DateTime? ReadDateTime(string name)
    {
        string? value = ReadString(name);

        // Parsing follows the current culture, and unparsable text becomes null rather than an
        // error.
        return string.IsNullOrWhiteSpace(value) ? null : DateTime.TryParse(value, out DateTime parsed) ? parsed : null;
    }

    /// <summary>
    /// همگام سازی اطلاعات تقلب با سرور
    /// </summary>
    private async Task OnSyncFraudInfoCommand()
    {
        // Only shows the localized not-implemented message; no synchronization takes place.
        Msg.Show(new MessageEventArgs(MessageTypes.Info, L["NotImplementedExceptionMessage"]));

        await Task.CompletedTask;
    }
}
