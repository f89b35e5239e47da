/*
 * Carries the values for editing an existing installment and mirrors the create input in its
 * rules, defaults and lock. While IsPaymentLocked holds, writes to DocumentNumber, OrderNumber,
 * DueDate, Amount and Notes are silently ignored. PaidAmount and InstallmentStatus remain writable
 * and signal a change to IsPaymentLocked whenever SetProperty reports a new value.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Installments;

public class UpdateInstallmentInput : ValidatableDto<Guid>
{
    private Guid? installmentPlanId;
    private Guid customerId;
    private string documentNumber;
    private int orderNumber;
    /// <summary>
    /// Built from today's date. On 31 August, for example, AddMonths(1) clamps to 30 September.
    /// </summary>
    private DateTime dueDate = DateTime.Today.AddMonths(1);
    private decimal amount;
    private decimal paidAmount;
    private string status = "Pending_NotDue";
    private string notes;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var validator = new InlineValidator<UpdateInstallmentInput>();
        validator
            .RuleFor(x => x.DocumentNumber)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],
            L["DocumentNumber"]));

        // A null number passes this rule and is caught by NotEmpty; only text longer than 20
        // characters fails here.
        validator
            .RuleFor(x => x.DocumentNumber)
            .MaximumLength(20)
            .WithMessage(string.Format(L["FieldMaxLength"],
                L["DocumentNumber"], 20));

        // Zero and negative amounts fail. Because Amount cannot change once locked, this rule
        // checks the value that was stored before the lock.
        validator
            .RuleFor(x => x.Amount)
            .GreaterThan(0)
            .WithMessage(L["InstallmentSliceAmountMustBeGreaterThanZero"]);

        ValidatorService = new ValidatorService<UpdateInstallmentInput>(validator, this);
    }

    /// <summary>
    /// The Id check means an object still holding Guid.Empty is always editable. For a stored
    /// record, a positive PaidAmount or one of the three exact, case-sensitive statuses locks the
    /// gated fields.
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
            // While locked, the new value is discarded without error. When copying an existing
            // record into this object, assign this and the other gated properties before
            // PaidAmount and InstallmentStatus so they are kept.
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
            // The notice is raised only when the stored amount actually changes; assigning the
            // same value does not re-announce the lock.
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
