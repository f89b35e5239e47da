/*
 * Checks whether a district code or name is still free within one province. Each check gets the
 * district service from the host, trims the input and asks for the first district in that province
 * with an equal value, leaving out the district being edited.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf.Validators;

public class DistrictValidator
{
    IDistrictAppService dataService => HostManager.GetRequiredService<IDistrictAppService>();

    public async Task<bool> IsCodeUnique(Guid provinceId, string code, Guid? districtId = null)
    {
        if (provinceId==Guid.Empty || string.IsNullOrWhiteSpace(code))
        {
            return true;
        }
        var normalized = code.Trim();
        var result = await  dataService.FirstOrDefaultAsync(w => w.ProvinceId==provinceId && w.Code==normalized && w.Id != districtId);
        // A failed lookup also returns true, so only a successful lookup that finds a match
        // returns false.
        return !result.IsSuccess || result.Data is null;
    }
    public async Task<bool> IsNameUnique(Guid provinceId, string name, Guid? districtId = null)
    {
        if (provinceId==Guid.Empty || string.IsNullOrWhiteSpace(name))
        {
            return true;
        }

        var normalized = name.Trim();


        var result = await dataService.FirstOrDefaultAsync(w => w.ProvinceId==provinceId && w.Name==normalized && w.Id != districtId);

        return !result.IsSuccess || result.Data is null;
    }
}
