/*
 * Checks whether a bank account code or IBAN is already in use. It trims the input and asks the
 * bank account app service for a first matching record, and blank input passes without any query.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Accounts;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;

public class BankAccountValidator
{
    /// <summary>
    /// The property is expression-bodied, so the service is resolved from the host on every access.
    /// </summary>
    IBankAccountAppService dataService => HostManager.GetRequiredService<IBankAccountAppService>();

    public async Task<bool> IsAccountCodeUnique(string accountCode, Guid? bankAccountId = null)
    {
        if (string.IsNullOrWhiteSpace(accountCode))
        {
            return true;
        }

        var normalized = accountCode.Trim();
        // The Id test leaves out the account being edited. With no id, Guid != null holds in C#
        // terms, so no record is left out.
        var result = await dataService.FirstOrDefaultAsync(w => w.AccountCode == normalized && w.Id != bankAccountId!);
        return result.IsSuccess;
    }

    public async Task<bool> IsIBANUnique(string iban, Guid? bankAccountId = null)
    {
        if (string.IsNullOrWhiteSpace(iban))
        {
            return true;
        }

        var normalized = iban.Trim();
        var result = await dataService.FirstOrDefaultAsync(w => w.IBAN == normalized && w.Id != bankAccountId!);
        return result.IsSuccess;
    }
}
