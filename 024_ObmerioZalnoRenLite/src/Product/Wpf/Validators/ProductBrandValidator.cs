/*
 * Checks whether a brand name is already taken, either from a name-to-Id lookup in the shared
 * cache or by querying the brand service. Blank names pass, and the Id of the brand being edited
 * is excluded from the match.
 */
using System.Linq;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductBrands;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.Validators;

public class ProductBrandValidator
{
    IProductBrandAppService dataService =>
        HostManager.GetRequiredService<IProductBrandAppService>();

    public DynamicCache DataCache => DynamicCache.Instance;

    public async Task<bool> IsBrandNameUniqueCached(string brandName, Guid? productBrandId = null)
    {
        if (string.IsNullOrWhiteSpace(brandName))
            return true;

        var normalized = brandName.Trim();

        // The lookup must be cached under this key beforehand; if it is missing, this throws
        // instead of passing.
        var brandLookup = DataCache.Get<ILookup<string, Guid?>>("ProductBrandIdsByName")
                          ?? throw new InvalidOperationException("Product brand name validation cache has not been initialized.");

        // A name absent from the lookup yields an empty group and passes; when editing brand A, a
        // group holding only A also passes.
        return !brandLookup[normalized].Any(id => id != productBrandId);
    }

    public async Task<bool> IsBrandNameUnique(string brandName, Guid? productBrandId = null)
    {
        if (string.IsNullOrWhiteSpace(brandName))
            return true;

        var normalized = brandName.Trim();

        var response = await dataService.FirstOrDefaultAsync(w =>
            w.BrandName == normalized &&
            w.Id != productBrandId);

        return response.IsSuccess;
    }
}
