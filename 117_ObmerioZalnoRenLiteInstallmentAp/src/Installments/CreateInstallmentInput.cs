/*
 * Carries the values for creating a single installment. Its setters ignore edits to
 * DocumentNumber, OrderNumber, DueDate, Amount and Notes while IsPaymentLocked is true. PaidAmount
 * and InstallmentStatus stay writable, and when SetProperty reports a change they raise a change
 * notice for IsPaymentLocked, so bound views can react to the lock. InitializeAsync builds three
 * rules and passes them to ValidatorService.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;

public class CreateInstallmentInput : ValidatableDto<Guid>
{
    private Guid? installmentPlanId;
    private Guid customerId;
    private string documentNumber;
    private int orderNumber;
    /// <summary>
    /// AddMonths clamps to the last day of the target month. An object built on 31 January gets 28
    /// or 29 February as its default due date.
    /// </summary>
    private DateTime dueDate = DateTime.Today.AddMonths(1);
    private decimal amount;
    private decimal paidAmount;
    /// <summary>
    /// This default is not one of the three locking statuses, so a new installment starts unlocked.
    /// </summary>
    private string status = "Pending_NotDue";
    private string notes;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validator = new InlineValidator<CreateInstallmentInput>();
        validator
            .RuleFor(x => x.DocumentNumber)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],
            L["DocumentNumber"]));

        // MaximumLength lets null through, leaving the NotEmpty rule above to report a missing
        // number. A 21-character value fails here.
        validator
            .RuleFor(x => x.DocumentNumber)
            .MaximumLength(20)
            .WithMessage(string.Format(L["FieldMaxLength"],
                L["DocumentNumber"], 20));

        // GreaterThan(0) rejects zero and negative amounts, including the initial value of 0.
        validator
            .RuleFor(x => x.Amount)
            .GreaterThan(0)
            .WithMessage(L["InstallmentSliceAmountMustBeGreaterThanZero"]);

        ValidatorService = new ValidatorService<CreateInstallmentInput>(validator, this);
    }

    /// <summary>
    /// An installment whose Id is Guid.Empty is never locked. Otherwise it is locked by any
    /// PaidAmount above zero, or by an exact, case-sensitive match of "Paid",
    /// "Pending_PartiallyPaid" or "Canceled". A status of "paid" or null does not lock it.
    /// </summary>
    public bool IsPaymentLocked => Id != Guid.Empty &&
        (PaidAmount > 0 ||
         string.Equals(InstallmentStatus, "Paid", StringComparison.Ordinal) ||
         string.Equals(InstallmentStatus, "Pending_PartiallyPaid", StringComparison.Ordinal) ||
         string.Equals(InstallmentStatus, "Canceled", StringComparison.Ordinal));

    public Guid? InstallmentPlanId
    {
        get => installmentPlanId;
        set => SetProperty(ref installmentPlanId, value);
    }

    public Guid CustomerId
    {
        get => customerId;
        set => SetProperty(ref customerId, value);
    }

    public string DocumentNumber
    {
        get => documentNumber;
        set
        {
            // While locked, the assignment is dropped without any error. Code filling an existing
            // record must therefore set the gated properties before PaidAmount and
            // InstallmentStatus, or those values are lost.
            if (!IsPaymentLocked)
            {
                SetProperty(ref documentNumber, value);
            }
        }
    }

    public int OrderNumber
    {
        get => orderNumber;
        set
        {
            if (!IsPaymentLocked)
            {
                SetProperty(ref orderNumber, value);
            }
        }
    }

    public DateTime DueDate
    {
        get => dueDate;
        set
        {
            if (!IsPaymentLocked)
            {
                SetProperty(ref dueDate, value);
            }
        }
    }

    public decimal Amount
    {
        get => amount;
        set
        {
            if (!IsPaymentLocked)
            {
                SetProperty(ref amount, value);
            }
        }
    }

    public decimal PaidAmount
    {
        get => paidAmount;
        set
        {
            if (SetProperty(ref paidAmount, value))
            {
                OnPropertyChanged(nameof(IsPaymentLocked));
            }
        }
    }

    public string InstallmentStatus
    {
        get => status;
        set
        {
            if (SetProperty(ref status, value))
            {
                OnPropertyChanged(nameof(IsPaymentLocked));
            }
        }
    }

    public string Notes
    {
        get => notes;
        set
        {
            if (!IsPaymentLocked)
            {
                SetProperty(ref notes, value);
            }
        }
    }
}
