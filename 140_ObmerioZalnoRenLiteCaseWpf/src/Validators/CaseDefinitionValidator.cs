/*
 * Checks whether a case name or code is free for a case definition, ignoring the definition whose
 * id is passed in. One name check reads a name-to-id lookup from the shared DynamicCache under
 * "CaseDefinitionIdsByName", which must be filled beforehand; the other name check and the code
 * check query ICaseDefinitionAppService. Blank input passes every check.
 */
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseDefinitions;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.Validators;

public class CaseDefinitionValidator
{
    private ICaseDefinitionAppService dataService => HostManager.GetRequiredService<ICaseDefinitionAppService>();
    private DynamicCache dataCache => DynamicCache.Instance;

    public async Task<bool> IsCaseNameUniqueCached(
        string caseName,
        Guid? caseDefinitionId = null)
    {
        if (string.IsNullOrWhiteSpace(caseName))
            return true;

        var normalized = caseName.Trim();

        var nameToIdMap =
            dataCache.Get<ILookup<string, Guid?>>("CaseDefinitionIdsByName")
            ?? throw new InvalidOperationException("Case name validation cache has not been initialized.");

        // An ILookup returns an empty sequence for a missing key, so an unknown name counts as
        // unique.
        var existingIds = nameToIdMap[normalized];

        // With a null id any match clashes; when editing, a lookup holding only that definition's
        // own id gives true.
        bool isUnique = !existingIds.Any(id => id != caseDefinitionId);

        return isUnique;
    }

    public async Task<bool> IsCaseNameUnique(
        string caseName,
        Guid? caseDefinitionId = null)
    {
        if (string.IsNullOrWhiteSpace(caseName))
            return true;

        var normalized = caseName.Trim();

        var existingCaseDefinitionResponse = 
            await dataService.FirstOrDefaultAsync(
                w => w.CaseName == normalized
                     && w.Id != caseDefinitionId);
        // The result is the response's IsSuccess flag, not the found entity.
        return existingCaseDefinitionResponse.IsSuccess;
    }

    public async Task<bool> IsCodeUniqueCached(
        string code,
        Guid? caseDefinitionId = null)
    {
        if (string.IsNullOrWhiteSpace(code))
            return true;

        var normalized = code.Trim();
       
        var existingCaseDefinitionResponse = 
            await dataService.FirstOrDefaultAsync(
                w => w.Code == normalized 
                     && w.Id != caseDefinitionId);
        return existingCaseDefinitionResponse.IsSuccess;
    }

}
