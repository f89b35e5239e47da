/*
 * Edits the Twilio WhatsApp settings, which are stored as name/value property items under an
 * adjustment. LoadFromProperties copies the incoming items into a private map and fills the model
 * from it. SaveAsync turns the model back into four items, reuses the Id of any item seen at load,
 * and upserts them through the property service. Call LoadFromProperties first so that existing
 * rows keep their Ids.
 */
using Obmerio.Core;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Communication.Twilio.Wpf.ViewModels
{
    public class TwilioWhatsAppApiOptionsViewModel : SimpleViewModel<TwilioWhatsAppApiOptionsModel>, IOptionsViewModel
    {
        /// <summary>
        /// Keys are ordinal, so "TwilioAuthToken" and "twilioauthtoken" would be different entries.
        /// </summary>
        private readonly Dictionary<string, GenericPropertyItem> _loadedItems
            = new Dictionary<string, GenericPropertyItem>(StringComparer.Ordinal);

        /// <summary>
        /// The service is looked up on every access rather than held.
        /// </summary>
        private IGenericPropertyService adjustmentPropertyService
            => HostManager.GetRequiredService<IGenericPropertyService>("AdjustmentPropertyDataService");

        public TwilioWhatsAppApiOptionsViewModel()
        {
            Model = new TwilioWhatsAppApiOptionsModel();
            TitleResourceKey = "TwilioWhatsAppApi";
            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.Medium,
                Width = 640,
                Height = 300
            };
        }

        public void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties)
        {
            // Clearing first means a key that is absent from this load cannot keep an Id from an
            // earlier load.
            _loadedItems.Clear();
            foreach (KeyValuePair<string, GenericPropertyItem> kvp in properties)
                _loadedItems[kvp.Key] = kvp.Value;

            Model.TwilioAccountSid = ReadString("TwilioAccountSid");
            Model.TwilioAuthToken = ReadString("TwilioAuthToken");
            Model.TwilioWhatsAppFrom = ReadString("TwilioWhatsAppFrom");
            Model.IsActive = ReadBool("TwilioWhatsAppIsActive");
        }

        /// <summary>
        /// The active flag is stored as "1" or "0", which ReadBool reads back through its integer
        /// branch, and all four items go out in one upsert call.
        /// </summary>
        public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
        {
            List<GenericPropertyItem> items = new List<GenericPropertyItem>()
            {
                MakeItem(adjustmentId, "TwilioAccountSid", Model.TwilioAccountSid),
                MakeItem(adjustmentId, "TwilioAuthToken", Model.TwilioAuthToken),
                MakeItem(adjustmentId, "TwilioWhatsAppFrom", Model.TwilioWhatsAppFrom),
                MakeItem(adjustmentId, "TwilioWhatsAppIsActive", Model.IsActive ? "1" : "0")
            };

            return await adjustmentPropertyService.UpsertItemsAsync(items);
        }

        private GenericPropertyItem MakeItem(Guid adjustmentId, string name, string? value)
        {
            // A name that was missing from the last load has no Id to carry over.
            _loadedItems.TryGetValue(name, out GenericPropertyItem? existing);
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
            _loadedItems.TryGetValue(name, out GenericPropertyItem? item);
            return item?.Value;
        }

        /// <summary>
        /// Text is tried as a boolean and then as an integer: "True" gives true, "1" gives true and
        /// "0" gives false, while blank text or "yes" gives defaultValue.
        /// </summary>
        private bool ReadBool(string name, bool defaultValue = false)
        {
            string? raw = ReadString(name);
            if (string.IsNullOrWhiteSpace(raw))
                return defaultValue;

            if (bool.TryParse(raw, out bool boolVal))
                return boolVal;

            if (int.TryParse(raw, out int intVal))
                return intVal != 0;

            return defaultValue;
        }
    }
}
