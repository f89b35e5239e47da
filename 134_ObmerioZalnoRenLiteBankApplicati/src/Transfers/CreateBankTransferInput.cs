/*
 * Carries the input for creating a bank transfer, with the same fields and validation rules as the
 * transfer DTO but without InternalId. The transfer date defaults to the local time at
 * construction and the status defaults to "Posted". Calling InitializeAsync builds an
 * InlineValidator and attaches it through ValidatorService, so it must complete before the input
 * is validated.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transfers;

public class CreateBankTransferInput : ValidatableDto<Guid>
{
    private string transferNo;
    private Guid? sourceBankAccountId;
    private Guid? targetBankAccountId;
    private Guid? sourceTransactionId;
    private Guid? targetTransactionId;
    /// <summary>
    /// Uses DateTime.Now, which is local time rather than UTC. It is evaluated once for each
    /// instance when that instance is constructed, not when it is validated or saved.
    /// </summary>
    private DateTime? transferDate = DateTime.Now;
    private decimal? amount;
    private string currencyType;
    private decimal? exchangeRate;
    private string description;
    /// <summary>
    /// Because this default is non-empty, the StatusCode NotEmpty rule fails only if a caller sets
    /// the value to null or "".
    /// </summary>
    private string statusCode = "Posted";
    private string cancelReason;
    private Guid? createdByUserId;
    private DateTime? createdDate;

    public override async Task InitializeAsync()
    {
        // Awaits the base setup before any rule is built. A second call builds a new validator and
        // replaces ValidatorService.
        await base.InitializeAsync();

        var validator = new InlineValidator<CreateBankTransferInput>();

        validator.RuleFor(x => x.SourceBankAccountId)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["SourceBankAccountId"]));
        validator.RuleFor(x => x.TargetBankAccountId)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TargetBankAccountId"]));
        // Fails whenever both account ids hold the same value, so the transfer cannot move money
        // from an account back into itself.
        validator.RuleFor(x => x.TargetBankAccountId).NotEqual(x => x.SourceBankAccountId)
            .WithMessage(L["BankTransfer_SourceAndTargetMustBeDifferent"]);
        validator.RuleFor(x => x.StatusCode)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["StatusCode"]));
        // GreaterThan(0) rejects 0 and negative values; an amount of 250.00 passes.
        validator.RuleFor(x => x.Amount)
            .GreaterThan(0).WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["Amount"], 0));
        // The rate rule is wrapped in When, so a null rate is accepted while a rate of 0 or -1 is
        // reported as not greater than 0.
        validator.When(x => x.ExchangeRate.HasValue, () =>
        {
            validator.RuleFor(x => x.ExchangeRate)
                .GreaterThan(0).WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["ExchangeRate"], 0));
        });

        // Attaches the finished rule set to this input; any validation run before this point does
        // not use these rules.
        ValidatorService = new ValidatorService<CreateBankTransferInput>(validator, this);
    }

    public string TransferNo
    {
        get => transferNo;
        // Trims surrounding whitespace before SetProperty stores the value, so "  T-9 " and "T-9"
        // are stored the same way.
        set => SetProperty(ref transferNo, value?.Trim());
    }

    public Guid? SourceBankAccountId
    {
        get => sourceBankAccountId;
        set => SetProperty(ref sourceBankAccountId, value);
    }

    public Guid? TargetBankAccountId
    {
        get => targetBankAccountId;
        set => SetProperty(ref targetBankAccountId, value);
    }

    public Guid? SourceTransactionId
    {
        get => sourceTransactionId;
        set => SetProperty(ref sourceTransactionId, value);
    }

    public Guid? TargetTransactionId
    {
        get => targetTransactionId;
        set => SetProperty(ref targetTransactionId, value);
    }

    public DateTime? TransferDate
    {
        get => transferDate;
        set => SetProperty(ref transferDate, value);
    }

    public decimal? Amount
    {
        get => amount;
        set => SetProperty(ref amount, value);
    }

    public string CurrencyType
    {
        get => currencyType;
        // Trimmed on set like TransferNo; the other string properties keep the value exactly as it
        // was assigned.
        set => SetProperty(ref currencyType, value?.Trim());
    }

    public decimal? ExchangeRate
    {
        get => exchangeRate;
        set => SetProperty(ref exchangeRate, value);
    }

    public string Description
    {
        get => description;
        set => SetProperty(ref description, value);
    }

    public string StatusCode
    {
        get => statusCode;
        set => SetProperty(ref statusCode, value);
    }

    public string CancelReason
    {
        get => cancelReason;
        set => SetProperty(ref cancelReason, value);
    }

    public Guid? CreatedByUserId
    {
        get => createdByUserId;
        set => SetProperty(ref createdByUserId, value);
    }
    public DateTime? CreatedDate
    {
        get => createdDate;
        set => SetProperty(ref createdDate, value);
    }
}
