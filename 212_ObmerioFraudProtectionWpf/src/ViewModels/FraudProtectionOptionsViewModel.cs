/*
 * Edits fraud protection settings kept as named string properties of an adjustment.
 * LoadFromProperties caches the incoming property items and fills the model from them. SaveAsync
 * turns the model back into items and upserts them. The cache must be loaded first, because
 * MakeItem reuses each cached item's Id. A sync command calls the fraud protection service and
 * stamps the model's last synchronization time.
 */
using DevExpress.Mvvm;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;
using Obmerio.Wpf.Helpers;

namespace Obmerio.FraudProtection.Wpf.ViewModels;

public class FraudProtectionOptionsViewModel : SimpleViewModel<FraudProtectionOptionsModel>, IOptionsViewModel
{
	/// <summary>
	/// Ordinal comparer, so property names match case-sensitively.
	/// </summary>
	private readonly Dictionary<string, GenericPropertyItem> _loadedItems;

	/// <summary>
	/// Resolved from the host on every access, not cached.
	/// </summary>
	private IGenericPropertyService adjustmentPropertyService => HostManager.GetRequiredService<IGenericPropertyService>("AdjustmentPropertyDataService");

	private IFraudProtectionService fraudProtectionService => HostManager.GetRequiredService<IFraudProtectionService>();

	public FraudProtectionOptionsViewModel()
	{
		_loadedItems = new Dictionary<string, GenericPropertyItem>(StringComparer.Ordinal);
		Model = new FraudProtectionOptionsModel();
		TitleResourceKey = "FraudProtectionOptions";
		SimpleDialogOptions = new DialogOptions()
		{
			Size = DialogSize.Large,
			Width = 640,
			Height = 360,
		};

		SyncFraudInfoCommand = new AsyncCommand(OnSyncFraudInfoCommand);
	}

	public IAsyncCommand SyncFraudInfoCommand { get; }

	public void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties)
	{
		// Clearing first stops items from a previous load leaking into this one and lending their
		// Ids to the next save.
		_loadedItems.Clear();

		foreach (var item in properties)
			_loadedItems[item.Key] = item.Value;

		// A missing or blank value means sharing is allowed.
		Model.AllowShareFraudInfo = ReadBool("AllowShareFraudInfo", defaultValue: true);
		Model.ApiBaseUrl = ReadString("FraudProtectionApiBaseUrl");
		Model.ApiKey = ReadString("FraudProtectionApiKey");
		Model.LastFraudInfoSynchronizationDate = ReadDateTime("LastFraudInfoSynchronizationDate");
	}

	public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
	{
		var items = new List<GenericPropertyItem>
		{
			MakeItem(adjustmentId, "AllowShareFraudInfo", Model.AllowShareFraudInfo ? "1" : "0"),
			MakeItem(adjustmentId, "FraudProtectionApiBaseUrl", Model.ApiBaseUrl),
			MakeItem(adjustmentId, "FraudProtectionApiKey", Model.ApiKey),
			MakeItem(adjustmentId, "LastFraudInfoSynchronizationDate", Model.LastFraudInfoSynchronizationDate?.ToString("O")),
		};

		return await adjustmentPropertyService.UpsertItemsAsync(items);
	}

	private GenericPropertyItem MakeItem(Guid adjustmentId, string name, string? value)
	{
		_loadedItems.TryGetValue(name, out var existing);

		return new GenericPropertyItem()
		{
			Id = existing?.Id ?? Guid.Empty,
			MasterId = adjustmentId,
			Name = name,
			Value = value,
		};
	}

	private string? ReadString(string name)
	{
		_loadedItems.TryGetValue(name, out var item);

		return item?.Value;
	}

	/// <summary>
	/// Accepts "true"/"false" or any integer, so the "1"/"0" written by SaveAsync reads back as
	/// true/false. Unparsable text such as "yes" falls back to defaultValue.
	/// </summary>
	private bool ReadBool(string name, bool defaultValue = false)
	{
		var value = ReadString(name);
		if (string.IsNullOrWhiteSpace(value))
			return defaultValue;

		if (bool.TryParse(value, out var flag))
			return flag;

		if (int.TryParse(value, out var number))
			return number != 0;

		return defaultValue;
	}

	private DateTime? ReadDateTime(string name)
	{
		var value = ReadString(name);
		if (string.IsNullOrWhiteSpace(value))
			return null;

		// Unparsable text gives null rather than an error.
		return DateTime.TryParse(value, out var dt) ? dt : null;
	}

	private async Task OnSyncFraudInfoCommand()
	{
		try
		{
			await fraudProtectionService.SyncAsync();
			// Updates only the model; nothing is stored until SaveAsync runs.
			Model.LastFraudInfoSynchronizationDate = DateTime.Now;
		}
		catch (Exception ex)
		{
			// On failure the sync time stays unchanged and the exception message is shown as an
			// error.
			Msg.Show(new MessageEventArgs(MessageTypes.Error, ex.Message, null));
		}
	}
}
