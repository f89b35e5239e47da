/*
 * Holds five customer validation flags, reading them from a name-keyed set of property items and
 * writing them back as "1"/"0" items through a property service resolved by a named key.
 * LoadFromProperties should run before SaveAsync: the items it keeps supply both the flag values
 * and the Ids that SaveAsync reuses for existing rows. Names absent at load time are saved with Id
 * left as Guid.Empty.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Settings;
using Obmerio.Wpf.Abstractions.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Wpf.ViewModels
{
    public class CustomerOptionsViewModel : SimpleViewModel<CustomerOptionsModel>, IOptionsViewModel
    {
        /// <summary>
        /// Snapshot of the last loaded items with ordinal, case-sensitive keys. It is read by
        /// ReadBool and MakeItem, and SaveAsync does not refresh it.
        /// </summary>
        private readonly Dictionary<string, GenericPropertyItem> _loadedItems;
        /// <summary>
        /// Resolved from HostManager on each access, selecting the service registered under that
        /// key.
        /// </summary>
        private IGenericPropertyService adjustmentPropertyService => HostManager.GetRequiredService<IGenericPropertyService>("EfAdjustmentPropertyRepository");
        public CustomerOptionsViewModel()
        {
            _loadedItems = new Dictionary<string, GenericPropertyItem>(StringComparer.Ordinal);

            Model = new CustomerOptionsModel();
            TitleResourceKey = "CustomerOptions";
            SimpleDialogOptions = new DialogOptions()
            {
                Size = DialogSize.Medium,
                Width = 640,
                Height = 380
            };
        }
        public void LoadFromProperties(IReadOnlyDictionary<string, GenericPropertyItem> properties)
        {
            // Clearing first keeps names from an earlier load out of this one; a name missing now
            // reads as false and saves without its old Id.
            _loadedItems.Clear();
            foreach (var kv in properties)
                _loadedItems[kv.Key] = kv.Value;

            // A missing, blank or unparsable value yields false, because no default is passed.
            Model.Customer_RequireCode = ReadBool("Customer_RequireCode");
            Model.Customer_ValidateCodeUniqueness = ReadBool("Customer_ValidateCodeUniqueness");
            Model.Customer_ValidateNameUniqueness = ReadBool("Customer_ValidateNameUniqueness");
            Model.Customer_RequireNationalIdentifier = ReadBool("Customer_RequireNationalIdentifier");
            Model.Customer_ValidateNationalIdentifierUniqueness = ReadBool("Customer_ValidateNationalIdentifierUniqueness");
        }
        public async Task<ServiceResponse<List<GenericPropertyItem>>> SaveAsync(Guid adjustmentId)
        {
            // A true flag is stored as "1". ReadBool reads it back through the integer path:
            // bool.TryParse("1") fails, then int.TryParse gives 1, which is non-zero, so true.
            var items = new List<GenericPropertyItem>
            {
                MakeItem(adjustmentId, "Customer_RequireCode", Model.Customer_RequireCode ? "1" : "0"),
                MakeItem(adjustmentId, "Customer_ValidateCodeUniqueness", Model.Customer_ValidateCodeUniqueness ? "1" : "0"),
                MakeItem(adjustmentId, "Customer_ValidateNameUniqueness", Model.Customer_ValidateNameUniqueness ? "1" : "0"),
                MakeItem(adjustmentId, "Customer_RequireNationalIdentifier", Model.Customer_RequireNationalIdentifier ? "1" : "0"),
                MakeItem(adjustmentId, "Customer_ValidateNationalIdentifierUniqueness", Model.Customer_ValidateNationalIdentifierUniqueness ? "1" : "0")
            };

            // The service response is returned as is, and _loadedItems keeps its previous
            // contents.
            return await adjustmentPropertyService.UpsertItemsAsync(items);
        }
        private GenericPropertyItem MakeItem(Guid adjustmentId, string name, string value)
        {
            // When the name is absent, existing stays null.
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
        /// Checks run in order. Blank gives the default; "True" or "false" parse as bool, ignoring
        /// case; integers are true when non-zero, so "2" is true and "0" is false. Anything else,
        /// such as "yes", gives the default.
        /// </summary>
        private bool ReadBool(string name, bool defaultValue = false)
        {
            var value = ReadString(name);
            if (string.IsNullOrWhiteSpace(value))
                return defaultValue;
            if (bool.TryParse(value, out var parsedBool))
                return parsedBool;
            if (int.TryParse(value, out var parsedInt))
                return parsedInt != 0;
            return defaultValue;
        }
    }
}
