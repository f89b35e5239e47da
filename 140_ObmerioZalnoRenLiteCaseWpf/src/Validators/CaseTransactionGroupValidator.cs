/*
 * Checks whether a case transaction group name is free, ignoring the group whose id is passed in.
 * One variant scans a cached list in DynamicCache under "CaseTransactionGroups", and the other
 * queries ICaseTransactionGroupAppService. Blank input passes.
 */
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.CaseTransactionGroups;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Case.Wpf.Validators;

public class CaseTransactionGroupValidator
{
    private ICaseTransactionGroupAppService dataService => HostManager.GetRequiredService<ICaseTransactionGroupAppService>();

    public DynamicCache DataCache => DynamicCache.Instance;

    public async Task<bool> IsGroupNameUniqueCached(
        string groupName,
        Guid? caseTransactionGroupId = null)
    {
        if (string.IsNullOrWhiteSpace(groupName))
            return true;

        var normalized = groupName.Trim();

        // Each cached entry holds the group id in Code and its name in DisplayName; if the list is
        // absent, the null-conditional gives null and the name counts as unique.
        var existing = DataCache.Get<List<CodeDisplayName<Guid?>>>("CaseTransactionGroups")?
                    .FirstOrDefault(w => w.DisplayName == normalized
                                && w.Code != caseTransactionGroupId);

        bool isUnique = existing is null;

        return isUnique;
    }

    public async Task<bool> IsGroupNameUnique(
        string groupName,
        Guid? caseTransactionGroupId = null)
    {
        if (string.IsNullOrWhiteSpace(groupName))
            return true;

        var normalized = groupName.Trim();

        var existingResponse = await dataService.FirstOrDefaultAsync(
                w => w.GroupName == normalized
                     && w.Id != caseTransactionGroupId);
        return existingResponse.IsSuccess;
    }
}
