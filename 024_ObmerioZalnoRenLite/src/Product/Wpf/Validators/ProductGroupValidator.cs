/*
 * Checks whether a product group name is already in use, either through a name-to-Id lookup kept
 * in the shared cache or by querying the group service. Names are trimmed first, blank names pass,
 * and the group being edited is left out of the match.
 */
using System.Linq;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductGroups;

namespace Obmerio.ZalnoRen.Lite.Product.Wpf.Validators;

public class ProductGroupValidator
{
    IProductGroupAppService dataService =>
        HostManager.GetRequiredService<IProductGroupAppService>();

    public DynamicCache DataCache => DynamicCache.Instance;

    public async Task<bool> IsGroupNameUniqueCached(string groupName, Guid? productGroupId = null)
    {
        if (string.IsNullOrWhiteSpace(groupName))
            return true;

        var normalized = groupName.Trim();

        // This key has to be filled in the cache before validation runs; a missing entry raises an
        // exception.
        var groupLookup = DataCache.Get<ILookup<string, Guid?>>("ProductGroupIdsByName")
                          ?? throw new InvalidOperationException("Product group name validation cache has not been initialized.");

        // An unknown name gives an empty sequence, so it counts as unique; a name mapped only to
        // the edited group's own Id counts as unique too.
        return !groupLookup[normalized].Any(id => id != productGroupId);
    }

    public async Task<bool> IsGroupNameUnique(string groupName, Guid? productGroupId = null)
    {
        if (string.IsNullOrWhiteSpace(groupName))
            return true;

        var normalized = groupName.Trim();

        var response = await dataService.FirstOrDefaultAsync(w =>
            w.GroupName == normalized &&
            w.Id != productGroupId);

        return response.IsSuccess;
    }
}
