/*
 * Edits SMTP settings stored as named generic property rows tied to a master id.
 * LoadFromProperties copies the incoming rows into _loadedItems and parses them into the model.
 * SaveAsync turns every model field back into a row and upserts them through the property service
 * resolved by name. Loading must come before saving so existing rows keep their Ids; otherwise
 * every row is sent with Guid.Empty.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Communication.EMail.Wpf.ViewModels
{
    public class SmtpOptionsViewModel : SimpleViewModel<SmtpOptionsModel>, IOptionsViewModel
    {
        /// <summary>
        /// Keyed by property name with case-sensitive ordinal matching; holds the last loaded rows
        /// so saves can reuse their Ids.
        /// </summary>
        private readonly Dictionary<string, GenericPropertyItem> _loadedItems;
        private IGenericPropertyService adjustmentPropertyService => HostManager.GetRequiredService<IGenericPropertyService>("AdjustmentPropertyDataService");

        public SmtpOptionsViewModel()
        {
            _loadedItems = new Dictionary<string, GenericPropertyItem>(StringComparer.Ordinal);
            Model = new SmtpOptionsModel();
            TitleResourceKey = "SmtpOptions";
            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.Large,
                Width = 640,
                Height = 400
            };
        }

        public void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties)
        {
            // Clearing first drops rows from an earlier load that are absent from this one.
            _loadedItems.Clear();
            foreach (var kvp in properties)
                _loadedItems[kvp.Key] = kvp.Value;

            Model.Host = ReadString("SmtpHost");
            Model.Port = ReadInt("SmtpPort");
            Model.UseSsl = ReadBool("SmtpUseSsl");
            Model.RequiresAuthentication = ReadBool("SmtpRequiresAuthentication");
            Model.UserName = ReadString("SmtpUserName");
            Model.Password = ReadString("SmtpPassword");
            Model.FromAddress = ReadString("SmtpFromAddress");
            Model.FromDisplayName = ReadString("SmtpFromDisplayName");

            // Missing or unparseable values give null strings, a null port and false flags.
            Model.IsActive = ReadBool("SmtpIsActive");
        }

        public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
        {
            // Booleans are written as "1" or "0", and a null Port is saved as a null value.
            var items = new List<GenericPropertyItem>
            {
                MakeItem(adjustmentId, "SmtpHost", Model.Host),
                MakeItem(adjustmentId, "SmtpPort", Model.Port?.ToString()),
                MakeItem(adjustmentId, "SmtpUseSsl", Model.UseSsl ? "1" : "0"),
                MakeItem(adjustmentId, "SmtpRequiresAuthentication", Model.RequiresAuthentication ? "1" : "0"),
                MakeItem(adjustmentId, "SmtpUserName", Model.UserName),
                MakeItem(adjustmentId, "SmtpPassword", Model.Password),
                MakeItem(adjustmentId, "SmtpFromAddress", Model.FromAddress),
                MakeItem(adjustmentId, "SmtpFromDisplayName", Model.FromDisplayName),
                MakeItem(adjustmentId, "SmtpIsActive", Model.IsActive ? "1" : "0"),
            };
            return await adjustmentPropertyService.UpsertItemsAsync(items);
        }

        private GenericPropertyItem MakeItem(Guid adjustmentId, string name, string? value)
        {
            // A name not seen at load gets Guid.Empty as its Id.
            _loadedItems.TryGetValue(name, out var existing);
            return new GenericPropertyItem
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

        private int? ReadInt(string name)
        {
            var value = ReadString(name);
            if (string.IsNullOrWhiteSpace(value)) return null;
            // For example "587" gives 587, while "abc" or a number beyond int range gives null.
            return int.TryParse(value, out var num) ? num : null;
        }

        /// <summary>
        /// Accepts "true" or "false" in any letter case as well as integers, so the "1"/"0" written
        /// by SaveAsync reads back; "2" reads as true and "yes" falls back to defaultValue.
        /// </summary>
        private bool ReadBool(string name, bool defaultValue = false)
        {
            var value = ReadString(name);
            if (string.IsNullOrWhiteSpace(value)) return defaultValue;
            if (bool.TryParse(value, out var boolVal)) return boolVal;
            if (int.TryParse(value, out var intVal)) return intVal != 0;
            return defaultValue;
        }
    }
}
