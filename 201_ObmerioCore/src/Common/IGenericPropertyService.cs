using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obmerio.Core.Common;

/// <summary>
/// Service used to handle sales adjustment generic properties.
/// </summary>
public interface IGenericPropertyService
{
    /// <summary>
    /// Gets all generic properties for an adjustment.
    /// </summary>
    Task<ServiceResponse<List<GenericPropertyItem>>> GetItemListAsync(System.Guid adjustmentId);

    /// <summary>
    /// Adds a new generic property.
    /// </summary>
    Task<ServiceResponse<GenericPropertyItem>> AddItemAsync(GenericPropertyItem item);

    /// <summary>
    /// Adds a list of generic properties.
    /// </summary>
    Task<ServiceResponse<List<GenericPropertyItem>>> AddItemsAsync(List<GenericPropertyItem> items);

    /// <summary>
    /// Updates an existing generic property.
    /// </summary>
    Task<ServiceResponse<GenericPropertyItem>> UpdateItemAsync(GenericPropertyItem item);

    /// <summary>
    /// Updates an existing generic property list.
    /// </summary>
    Task<ServiceResponse<List<GenericPropertyItem>>> UpdateItemsAsync(List<GenericPropertyItem> items);

    /// <summary>
    /// Adds or updates a generic property list.
    /// </summary>
    Task<ServiceResponse<List<GenericPropertyItem>>> UpsertItemsAsync(List<GenericPropertyItem> items);

    /// <summary>
    /// Deletes an existing generic property.
    /// </summary>
    Task<ServiceResponse<bool>> DeleteItemAsync(GenericPropertyItem item);
}
