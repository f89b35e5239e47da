/*
 * Holds the named properties of one product in an observable list and keeps it in step with the
 * product property service. The list is refilled on load, and add, update and delete change it
 * only after the service reports success.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using System.Collections.ObjectModel;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.ViewModels;

public class ProductPropertiesViewModel : BindableBase
{
    IProductPropertyAppService productPropertyDataService => HostManager.GetRequiredService<IProductPropertyAppService>();

    public ObservableCollection<ProductPropertyDto> Properties { get; } = [];

    public async Task LoadAsync(Guid productId)
    {
        Properties.Clear();

        // An empty Id or a failed response leaves the list empty, since it was cleared first.
        if (productId == Guid.Empty)
            return;

        var response = await productPropertyDataService.GetByProductIdAsync(productId);

        if (response.TryGetData(out var properties))
        {
            foreach (var property in properties)
            {
                Properties.Add(property);
            }
        }
    }

    public async Task<ServiceResponse<ProductPropertyDto>> AddAsync(
        Guid productId,
        string name,
        string? value)
    {
        var dto = new ProductPropertyDto
        {
            ProductId = productId,
            Name = name,
            Value = value
        };

        var response = await productPropertyDataService.AddAsync(dto, true);

        if (response.IsSuccess)
        {
            // Adds the returned DTO rather than the one built here, so the list holds the stored
            // version.
            Properties.Add(response.Data!);
        }

        return response;
    }

    public async Task<ServiceResponse<ProductPropertyDto>> UpdateAsync(
        ProductPropertyDto dto)
    {
        var response = await productPropertyDataService.UpdateAsync(dto.Id, dto, true);

        if (response.IsSuccess)
        {
            // The entry is found by IndexOf, so the dto must be the instance in the list or equal
            // to one; if it is not found, the list stays unchanged.
            var index = Properties.IndexOf(dto);

            if (index >= 0)
            {
                Properties[index] = response.Data!;
            }
        }

        return response;
    }

    public async Task<ServiceResponse<bool>> DeleteAsync(
        ProductPropertyDto dto)
    {
        var response = await productPropertyDataService.DeleteAsync(dto.Id, true);

        if (response.IsSuccess)
        {
            Properties.Remove(dto);
        }

        return response;
    }
    
    public string? GetValue(
        string name,
        string? defaultValue = null)
    {
        // Returns the first match by exact, case-sensitive name, even when its value is null; the
        // default applies only when no name matches.
        foreach (var property in Properties)
        {
            if (string.Equals(
                    property.Name,
                    name,
                    StringComparison.Ordinal))
            {
                return property.Value;
            }
        }

        return defaultValue;
    }
}
