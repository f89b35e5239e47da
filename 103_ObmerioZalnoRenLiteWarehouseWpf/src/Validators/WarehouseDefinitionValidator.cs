using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Warehouse.Wpf.Validators
{
    /// <summary>
    /// Validator for Warehouse Definition that checks uniqueness constraints.
    /// </summary>
    public class WarehouseDefinitionValidator
    {
        /// <summary>
        /// Resolved on each access rather than held, so every check uses the current registration.
        /// </summary>
        private IWarehouseDefinitionAppService dataService =>
            HostManager.GetRequiredService<IWarehouseDefinitionAppService>();

        /// <summary>
        /// Validates if a warehouse code is unique, optionally excluding the specified warehouse ID for edit operations.
        /// </summary>
        /// <param name="code">The code to validate.</param>
        /// <param name="warehouseId">The warehouse ID to exclude from validation (used for edit operations). Pass null for create operations.</param>
        /// <returns>True if the code is unique; otherwise, false.</returns>
        public async Task<bool> IsCodeUnique(string code, Guid? warehouseId = null)
        {
            // Blank codes pass here; requiring a value is left to other rules.
            if (string.IsNullOrWhiteSpace(code))
                return true;

            // Trimming makes " A1 " match a stored "A1"; stored values are compared as they are.
            var normalizedCode = code.Trim();

            // With a null warehouseId every row passes the Id test, so a create checks all
            // locations; an edit skips its own row.
            var result = await dataService.FirstOrDefaultAsync(w => 
                w.Code == normalizedCode && w.Id != warehouseId);

            // A failed lookup counts as unique, so a service error never blocks saving; only a
            // found match reports a duplicate.
            return !result.IsSuccess || result.Data == null;
        }

        /// <summary>
        /// Validates if a warehouse name is unique, optionally excluding the specified warehouse ID for edit operations.
        /// </summary>
        /// <param name="name">The name to validate.</param>
        /// <param name="warehouseId">The warehouse ID to exclude from validation (used for edit operations). Pass null for create operations.</param>
        /// <returns>True if the name is unique; otherwise, false.</returns>
        public async Task<bool> IsNameUnique(string name, Guid? warehouseId = null)
        {
            if (string.IsNullOrWhiteSpace(name))
                return true;

            var normalizedName = name.Trim();

            var result = await dataService.FirstOrDefaultAsync(w => 
                w.Name == normalizedName && w.Id != warehouseId);

            // As with the code check, a failed lookup counts as unique.
            return !result.IsSuccess || result.Data == null;
        }
    }
}
