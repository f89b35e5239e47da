/*
 * Checks that a bank code is unique by querying through the bank app service. Checks that a bank
 * name is unique against a prebuilt lookup from names to bank ids, held in the shared dynamic
 * cache.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Banks;
using Obmerio.Wpf.Helpers;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;

public class BankValidator
{
    IBankAppService dataService => HostManager.GetRequiredService<IBankAppService>();
    DynamicCache dataCache => DynamicCache.Instance;

    public async Task<bool> IsCodeUnique(string code, Guid? bankId = null)
    {
        if (string.IsNullOrWhiteSpace(code))
        {
            return true;
        }

        var normalized = code.Trim();
        var result = await dataService.FirstOrDefaultAsync(w => w.Code == normalized && w.Id != bankId!);
        return result.IsSuccess; 
    }

    public async Task<bool> IsNameUniqueCached(string name, Guid? bankId = null)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            return true;
        }

        var normalized = name.Trim();
        // The lookup stored under "BankIdsByName" must already be in the cache, or this call
        // throws.
        var lookup = dataCache.Get<ILookup<string, Guid?>>("BankIdsByName")
            ?? throw new InvalidOperationException("Bank name validation cache has not been initialized.");

        // A name missing from the lookup gives an empty group, so it passes. For example, "Alpha"
        // maps to {A}: editing A finds no other id and returns true, while a new bank with a null
        // id sees A and returns false.
        return !lookup[normalized].Any(id => id != bankId);
    }
}
