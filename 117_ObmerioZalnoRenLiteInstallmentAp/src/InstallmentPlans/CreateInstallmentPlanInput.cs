/*
 * Holds the values entered to create an installment plan, each exposed through a property whose
 * setter passes the new value to SetProperty from the ValidatableDto<Guid> base. InitializeAsync
 * has to run before validation, because it builds the rule set and hands it, together with this
 * instance, to ValidatorService. Only CustomerId and DocumentNumber carry rules. Amounts, counts,
 * intervals, dates and remainder fields are stored as given, so zero or negative values pass this
 * object's checks.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.InstallmentPlans;

public class CreateInstallmentPlanInput : ValidatableDto<Guid>
{
    private Guid customerId;
    private string documentNumber;
    private string sourceType;
    private Guid? sourceId;
    private string installmentPlanStatu;
    /// <summary>
    /// Captured once, when the object is constructed, as local time including the time of day. It
    /// does not advance afterwards unless TransactionDate is assigned.
    /// </summary>
    private DateTime transactionDate = DateTime.Now;
    private decimal totalAmount;
    private int installmentCount;
    /// <summary>
    /// Has no initializer, so it holds DateTime.MinValue until FirstInstallmentDate is set.
    /// </summary>
    private DateTime firstInstallmentDate;
    private string description;
    private int installmentIntervalMonthCount;
    private int installmentIntervalDayCount;
    private decimal installmentAmount;
    private bool applyLateFee;
    private decimal minimumRemainder;
    private decimal minimumSliceRemainder;
    private decimal totalRemainder;
    private string remainderCollectionMonth;
    private string userName;

    public override async Task InitializeAsync()
    {
        // The base initialization is awaited before any rule is built, so the localized texts read
        // through L are fetched only after it has finished.
        await base.InitializeAsync();

        var validator = new InlineValidator<CreateInstallmentPlanInput>();
        // For a Guid, NotEmpty rejects Guid.Empty, so a freshly constructed object fails this rule
        // until CustomerId is assigned.
        validator
            .RuleFor(x => x.CustomerId)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],
            L["CustomerId"]));

        // For a string, NotEmpty rejects null, an empty string and whitespace-only text.
        // documentNumber starts as null, so this rule fails until a value is set.
        validator
            .RuleFor(x => x.DocumentNumber)
            .NotEmpty()
            .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"],
                L["DocumentNumber"]));

        // Each call builds a fresh validator and assigns it here, so calling InitializeAsync again
        // replaces the rule set rather than extending it.
        ValidatorService = new ValidatorService<CreateInstallmentPlanInput>(validator, this);
    }

    public Guid CustomerId
    {
        get => customerId;
        set => SetProperty(ref customerId, value);
    }

    public string DocumentNumber
    {
        get => documentNumber;
        set => SetProperty(ref documentNumber, value);
    }

    public string SourceType
    {
        get => sourceType;
        set => SetProperty(ref sourceType, value);
    }

    public Guid? SourceId
    {
        get => sourceId;
        set => SetProperty(ref sourceId, value);
    }

    public string InstallmentPlanStatus
    {
        // Backed by installmentPlanStatu. No rule limits which text it may hold.
        get => installmentPlanStatu;
        set => SetProperty(ref installmentPlanStatu, value);
    }

    public DateTime TransactionDate
    {
        get => transactionDate;
        set => SetProperty(ref transactionDate, value);
    }

    public decimal TotalAmount
    {
        get => totalAmount;
        set => SetProperty(ref totalAmount, value);
    }

    public int InstallmentCount
    {
        get => installmentCount;
        set => SetProperty(ref installmentCount, value);
    }

    public DateTime FirstInstallmentDate
    {
        get => firstInstallmentDate;
        set => SetProperty(ref firstInstallmentDate, value);
    }

    public string Description
    {
        get => description;
        set => SetProperty(ref description, value);
    }

    public int InstallmentIntervalMonthCount
    {
        get => installmentIntervalMonthCount;
        set => SetProperty(ref installmentIntervalMonthCount, value);
    }

    public int InstallmentIntervalDayCount
    {
        get => installmentIntervalDayCount;
        set => SetProperty(ref installmentIntervalDayCount, value);
    }

    public decimal InstallmentAmount
    {
        get => installmentAmount;
        set => SetProperty(ref installmentAmount, value);
    }

    public bool ApplyLateFee
    {
        get => applyLateFee;
        set => SetProperty(ref applyLateFee, value);
    }

    public decimal MinimumRemainder
    {
        get => minimumRemainder;
        set => SetProperty(ref minimumRemainder, value);
    }

    public decimal MinimumSliceRemainder
    {
        get => minimumSliceRemainder;
        set => SetProperty(ref minimumSliceRemainder, value);
    }

    public decimal TotalRemainder
    {
        get => totalRemainder;
        set => SetProperty(ref totalRemainder, value);
    }

    public string RemainderCollectionMonth
    {
        get => remainderCollectionMonth;
        set => SetProperty(ref remainderCollectionMonth, value);
    }

    public string UserName
    {
        get => userName;
        set => SetProperty(ref userName, value);
    }
}
