/*
 * Checks that a transfer's source and target accounts differ. If either account is not chosen yet
 * the check passes, so only two equal ids fail.
 */
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.Wpf.Validators;

public class BankTransferValidator
{
    public async Task<bool> IsSourceAndTargetDifferent(Guid? sourceBankAccountId, Guid? targetBankAccountId)
    {
        if (sourceBankAccountId == null || targetBankAccountId == null)
        {
            return true;
        }

        return sourceBankAccountId != targetBankAccountId;
    }
}
