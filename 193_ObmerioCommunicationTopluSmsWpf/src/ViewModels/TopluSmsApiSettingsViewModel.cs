/*
 * Holds the TopluSms API key, hash, sender and active flag for a settings dialog, and reads them
 * from and writes them back to named adjustment property items. LoadFromProperties caches the
 * incoming items by name. SaveAsync then builds one item per setting, carries over each cached Id,
 * and passes the list to the adjustment property service to upsert. A save that runs without a
 * prior load sends every item with Id 0.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Wpf.Abstractions.ViewModels;

namespace Obmerio.Communication.TopluSms.Wpf.ViewModels
{
    public class TopluSmsApiSettingsViewModel : SimpleViewModel<TopluSmsApiSettingsModel>
    {
        /// <summary>
        /// Looked up through HostManager each time it is read; only SaveAsync reads it.
        /// </summary>
        private IAdjustmentPropertyService adjustmentPropertyService
            => HostManager.GetRequiredService<IAdjustmentPropertyService>();

        /// <summary>
        /// Ordinal keys mean names must match case exactly, so "toplusmsapikey" would not find
        /// "TopluSmsApiKey".
        /// </summary>
        private readonly Dictionary<string, AdjustmentPropertyItem> _loadedItems =
            new Dictionary<string, AdjustmentPropertyItem>(StringComparer.Ordinal);

        public TopluSmsApiSettingsViewModel()
        {
            Model = new TopluSmsApiSettingsModel();
            TitleResourceKey = "TopluSmsApi";
            SimpleDialogOptions = new DialogOptions
            {
                Size = DialogSize.X2,
                Width = 640,
                Height = 300
            };
        }
        
        public void LoadFromProperties(IReadOnlyDictionary<string, AdjustmentPropertyItem> properties)
        {
            // Clearing first drops items from any earlier load, so a later save cannot reuse an Id
            // that is missing from the current set.
            _loadedItems.Clear();
            foreach (var item in properties)
                _loadedItems[item.Key] = item.Value;

            Model.TopluSmsApiKey = ReadString("TopluSmsApiKey");
            Model.TopluSmsApiHash = ReadString("TopluSmsApiHash");
            Model.TopluSmsApiSender = ReadString("TopluSmsApiSender");
            // A missing, empty or unparsable value reads as false.
            Model.IsActive = ReadBool("TopluSmsIsActive");
        }

        public async Task<ServiceResponse<List<AdjustmentPropertyItem>>> SaveAsync(int adjustmentId)
        {
            var items = new List<AdjustmentPropertyItem>
            {
                MakeItem(adjustmentId, "TopluSmsApiKey", Model.TopluSmsApiKey),
                MakeItem(adjustmentId, "TopluSmsApiHash", Model.TopluSmsApiHash),
                MakeItem(adjustmentId, "TopluSmsApiSender", Model.TopluSmsApiSender),
                MakeItem(adjustmentId, "TopluSmsIsActive", Model.IsActive ? "1" : "0"),
            };
            return await adjustmentPropertyService.UpsertItemsAsync(items);
        }

        private AdjustmentPropertyItem MakeItem(int adjustmentId, string name, string value)
        {
            // A missing name leaves existing null, so the item gets Id 0.
            _loadedItems.TryGetValue(name, out var existing);
            return new AdjustmentPropertyItem
            {
                Id = existing?.Id ?? 0,
                AdjustmentId = adjustmentId,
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
        /// Tries bool, then int. For example, "True" gives true, "0" gives false, "5" gives true,
        /// and "yes" falls back to defaultValue.
        /// </summary>
        private bool ReadBool(string name, bool defaultValue = false)
        {
            var raw = ReadString(name);
            if (string.IsNullOrWhiteSpace(raw))
                return defaultValue;
            if (bool.TryParse(raw, out var val))
                return val;
            if (int.TryParse(raw, out var intVal))
                return intVal != 0;
            return defaultValue;
        }
        
    }
}
