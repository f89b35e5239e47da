/*
 * Decides whether an installment plan's total fits within the customer's available balance. Only
 * non-draft, non-closed plans sourced from the current account balance with a positive total are
 * checked; every other plan passes.
 */
using System;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.Validators
{
    public class InstallmentPlanValidator
    {
        public bool IsTotalAmountWithinAvailableBalance(decimal totalAmount,
            decimal availableCustomerBalance,
            string sourceType,
            string status)
        {
            // Drafts pass whatever their amount, and status matching ignores case.
            if (string.Equals(status, "Draft", StringComparison.OrdinalIgnoreCase))
                return true;
            if (InstallmentPlanStatusManager.IsClosedStatus(status))
                return true;
            if (!string.Equals(sourceType,
                "CurrentAccountBalance",
                StringComparison.OrdinalIgnoreCase))
                return true;
            if (totalAmount <= 0)
                return true;
            // For example, a total of 500 against a balance of 400 fails, while an equal total of
            // 400 passes.
            return totalAmount <= availableCustomerBalance;
        }
    }
}
