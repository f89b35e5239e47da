/*
 * Works out how much of a customer's current-account balance is still free for a new instalment
 * plan. It reads the balance from the cached customer list or the repository, and rebuilds the
 * list of open plans that still have an unpaid remainder. It subtracts those remainders from the
 * balance and, for a new plan with no manual total, pre-fills the total with what is left. Each
 * plan's progress is the paid share of its total.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;
using Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;
using Obmerio.Wpf.ViewModels;

namespace Obmerio.ZalnoRen.Lite.Installment.Wpf.ViewModels;

public partial class AddOrEditInstallmentPlanViewModel : AddOrEditViewModel<Guid, CreateInstallmentPlanInput, UpdateInstallmentPlanInput, InstallmentPlanDto, IInstallmentPlanAppService>
{
    private async Task TryFillTotalAmountFromCustomerBalanceAsync()
    {
        // Runs only once the view model is initialized, a customer is chosen and the source type
        // matches case-insensitively; otherwise nothing is recalculated.
        if (IsInitialized && Model != null && Model.CustomerId != Guid.Empty && string.Equals(Model.SourceType, "CurrentAccountBalance", StringComparison.OrdinalIgnoreCase))
        {
            // The cached customer is used first; a customer missing from the cache falls back to
            // the repository, and a failed lookup gives 0.
            CustomerBalance = (DataCache["Customers"] as List<CustomerDto>)?.FirstOrDefault(c => c.Id == Model.CustomerId)?.Balance ?? await TryGetCustomerBalanceAsync(Model.CustomerId) ?? 0m;
            // Cleared before refilling so repeated calls don't stack up duplicate items.
            PreviousInstallmentPlans.Clear();

            var installmentsResponse = await EfInstallmentRepository.GetByCustomerIdAsync(Model.CustomerId);
            installmentsResponse.TryGetData(out List<InstallmentDto>? customerInstallments);
            // If the instalment lookup fails, the list is empty, so each open plan counts at its
            // full total.
            customerInstallments ??= [];

            var allPlansResponse = await HostManager.GetRequiredService<IInstallmentPlanAppService>().GetByCustomerIdAsync(Model.CustomerId);
            if (allPlansResponse.TryGetData(out List<InstallmentPlanDto>? allPlans) && allPlans is not null)
            {
                // Remaining is the plan total minus the scheduled Amount of its instalments,
                // floored at 0. For example, a total of 1000 with instalments of 400 and 700 gives
                // 0, and that plan is then filtered out.
                foreach (var item in allPlans
                    .Where(x => !InstallmentPlanStatusManager.IsClosedStatus(x.InstallmentPlanStatus))
                    .Select(plan => new PreviousInstallmentPlanItem
                    {
                        Id = plan.Id,
                        TransactionDate = plan.TransactionDate,
                        Description = plan.Description,
                        TotalAmount = plan.TotalAmount,
                        RemainingAmount = Math.Max(plan.TotalAmount - customerInstallments.Where(x => x.InstallmentPlanId == plan.Id).Sum(x => x.Amount), 0),
                        Progress = CalculateProgress(plan, customerInstallments)
                    })
                    .Where(x => x.RemainingAmount > 0)
                    .OrderByDescending(x => x.TransactionDate)
                    .ThenByDescending(x => x.Id)
                    .ToList())
                {
                    PreviousInstallmentPlans.Add(item);
                }
            }

            PreviousInstallmentPlansTotal = PreviousInstallmentPlans.Sum(x => x.RemainingAmount);
            AvailableCustomerBalance = CustomerBalance - PreviousInstallmentPlansTotal;

            // Only unsaved plans whose total the user hasn't set and is still zero or below get
            // the suggestion.
            if (Model.Id == Guid.Empty && !_hasManualTotalAmount && Model.TotalAmount <= 0m)
            {
                // The flag is set only while the assignment runs and is reset in finally even if
                // the assignment throws.
                _isApplyingSuggestedTotalAmount = true;
                try
                {
                    // This can be negative when open remainders exceed the balance.
                    Model.TotalAmount = AvailableCustomerBalance;
                }
                finally
                {
                    _isApplyingSuggestedTotalAmount = false;
                }
            }

            // Raised after the refill so bindings read the rebuilt list and its flag.
            OnPropertyChanged(nameof(PreviousInstallmentPlans));
            OnPropertyChanged(nameof(HasPreviousInstallmentPlans));
            UpdateTotalAmountAvailableBalanceWarning();
        }
    }

    /// <summary>
    /// Paid share of a plan in percent: the paid amounts of its instalments over the plan total.
    /// </summary>
    private static decimal CalculateProgress(InstallmentPlanDto plan, List<InstallmentDto> installments)
    {
        // Guards the division below against a zero total.
        if (plan.TotalAmount <= 0m)
            return 0m;
        var paid = installments.Where(x => x.InstallmentPlanId == plan.Id).Sum(x => x.PaidAmount);
        // For example, 250 paid of 1000 gives 25.00, and overpayment is capped at 100.
        return Math.Min(100m, Math.Round(paid * 100m / plan.TotalAmount, 2));
    }

    private async Task<decimal?> TryGetCustomerBalanceAsync(Guid customerId)
    {
        var response = await EfCustomerRepository.GetByIdAsync(customerId);
        // Returns null when the lookup fails, letting the caller fall back to 0.
        return response.TryGetData(out CustomerDto? customer) && customer is not null ? customer.Balance : null;
    }
}
