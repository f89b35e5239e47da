/*
 * Checks whether a trimmed province code or name is unused across all provinces. It returns true
 * for blank input, when no other province matches, or when the lookup fails.
 */
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces;

namespace Obmerio.ZalnoRen.Lite.Location.Wpf.Validators;

public class ProvinceValidator
{
    IProvinceAppService dataService => HostManager.GetRequiredService<IProvinceAppService>();

    public async Task<bool> IsCodeUnique(string code, Guid? provinceId = null)
    {
        if (string.IsNullOrWhiteSpace(code))
        {
            return true;
        }
        var normalized = code.Trim();
        // With provinceId null, as when adding, no record is left out; when editing, passing the
        // record's own id stops it from matching itself.
        var result = await dataService.FirstOrDefaultAsync(w => w.Code == normalized && w.Id != provinceId);
        return !result.IsSuccess || result.Data is null;
    }

    public async Task<bool> IsNameUnique(string name, Guid? provinceId = null)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            return true;
        }

        var normalized = name.Trim();


        var result = await dataService.FirstOrDefaultAsync(w => w.Name == normalized && w.Id != provinceId);

        return !result.IsSuccess || result.Data is null;
    }
}
