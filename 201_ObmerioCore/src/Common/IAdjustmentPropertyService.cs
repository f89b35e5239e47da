using Obmerio.Core.Data;

namespace Obmerio.Core.Common;

/// <summary>
/// Reads and writes the named settings of an adjustment with an integer key.
/// </summary>
public interface IAdjustmentPropertyService
{
    Task<ServiceResponse<List<AdjustmentPropertyItem>>> GetItemListAsync(int adjustmentId);

    Task<ServiceResponse<List<AdjustmentPropertyItem>>> UpsertItemsAsync(List<AdjustmentPropertyItem> items);

    Task<ServiceResponse<bool>> DeleteItemAsync(AdjustmentPropertyItem item);
}
