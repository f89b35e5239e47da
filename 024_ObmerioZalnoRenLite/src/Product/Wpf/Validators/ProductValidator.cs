/*
 * Checks barcodes, product codes and product names for clashes with other products, either from
 * name-to-Id lookups in the shared cache or by querying the product service. Each cached check
 * passes its own cache key to one shared helper, while the service checks query directly. Values
 * are compared as given, without trimming, and blank values pass.
 */
using System.Linq;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.Validators;

public class ProductValidator
{
    IProductAppService dataService =>
        HostManager.GetRequiredService<IProductAppService>();

    public DynamicCache DataCache => DynamicCache.Instance;

    public async Task<bool> IsBarcodeNumberUniqueCached(string barcodeNumber, Guid? productId = null)
    {
        return IsUniqueCached("ProductIdsByBarcode", barcodeNumber, productId);
    }

    public async Task<bool> IsProductCodeUniqueCached(string productCode, Guid? productId = null)
    {
        return IsUniqueCached("ProductIdsByCode", productCode, productId);
    }

    public async Task<bool> IsProductNameUniqueCached(string productName, Guid? productId = null)
    {
        return IsUniqueCached("ProductIdsByName", productName, productId);
    }

    private bool IsUniqueCached(string cacheKey, string value, Guid? productId)
    {
        if (string.IsNullOrWhiteSpace(value))
            return true;

        // The lookup for the given key must already be cached; otherwise this throws.
        var lookup = DataCache.Get<ILookup<string, Guid>>(cacheKey)
                     ?? throw new InvalidOperationException($"Product cache has not been initialized: {cacheKey}.");

        // With no productId, every Id found counts as a clash. With productId P, a value whose
        // group holds only P passes, while P plus any other Id fails.
        return !lookup[value].Any(id => productId is null || id != productId);
    }
    
    public async Task<bool> IsBarcodeNumberUnique(string barcodeNumber, Guid? productId = null)
    {
        if (string.IsNullOrWhiteSpace(barcodeNumber))
            return true;

        // Excludes the product being edited by its Id, so saving it unchanged does not match
        // itself.
        var response = await dataService.FirstOrDefaultAsync(w =>
            w.BarcodeNumber == barcodeNumber &&
            w.Id != productId);

        return response.IsSuccess;
    }

    public async Task<bool> IsProductCodeUnique(string productCode, Guid? productId = null)
    {
        if (string.IsNullOrWhiteSpace(productCode))
            return true;

        var response = await dataService.FirstOrDefaultAsync(w =>
            w.ProductCode == productCode &&
            w.Id != productId);

        return response.IsSuccess;
    }

    public async Task<bool> IsProductNameUnique(string productName, Guid? productId = null)
    {
        if (string.IsNullOrWhiteSpace(productName))
            return true;

        var response = await dataService.FirstOrDefaultAsync(w =>
            w.ProductName == productName &&
            w.Id != productId);

        return response.IsSuccess;
    }
}
