/*
 * Checks whether a branch code or name is already in use within one bank. The input is trimmed,
 * and the branch app service is asked for a first record with the same bank, the same value and a
 * different id.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Branches;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;

public class BankBranchValidator
{
    IBankBranchAppService dataService => HostManager.GetRequiredService<IBankBranchAppService>();

    public async Task<bool> IsCodeUnique(Guid? bankId, string code, Guid? bankBranchId = null)
    {
        // Without a bank the scope of the check is unknown, so the check passes; blank text also
        // passes.
        if (bankId == null || string.IsNullOrWhiteSpace(code))
        {
            return true;
        }

        var normalized = code.Trim();
        var result = await dataService.FirstOrDefaultAsync(w => w.BankId == bankId!.Value && w.Code == normalized && w.Id != bankBranchId!);
        // The lookup's IsSuccess flag is returned directly as the answer.
        return result.IsSuccess;
    }

    public async Task<bool> IsNameUnique(Guid? bankId, string name, Guid? bankBranchId = null)
    {
        if (bankId == null || string.IsNullOrWhiteSpace(name))
        {
            return true;
        }

        var normalized = name.Trim();
        var result = await dataService.FirstOrDefaultAsync(w => w.BankId == bankId!.Value && w.Name == normalized && w.Id != bankBranchId!);
        return result.IsSuccess;
    }
}
