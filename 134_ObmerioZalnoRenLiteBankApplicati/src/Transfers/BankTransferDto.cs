/*
 * Holds the data of a transfer between two bank accounts, with change-tracked properties and
 * FluentValidation rules. InitializeAsync must be awaited before validation, because it builds the
 * rule set and stores it in ValidatorService. Each setter except InternalId's goes through
 * SetProperty, and TransferNo and CurrencyType are trimmed as they are stored. StatusCode starts
 * as "Posted".
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Common;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Transfers;

public class BankTransferDto : ValidatableDto<Guid>
{
    /// <summary>
    /// A plain auto-property that does not go through SetProperty, unlike the other properties.
    /// </summary>
    public int InternalId { get; set; }
    private string transferNo;
    private Guid? sourceBankAccountId;
    private Guid? targetBankAccountId;
    private Guid? sourceTransactionId;
    private Guid? targetTransactionId;
    private DateTime? transferDate;
    private decimal? amount;
    private string currencyType;
    private decimal? exchangeRate;
    private string description;
    /// <summary>
    /// With this default, the StatusCode rule passes unless a caller sets the value to null or
    /// empty.
    /// </summary>
    private string statusCode = "Posted";
    private string cancelReason;
    private Guid? createdByUserId;
    private DateTime? createdDate;

    public override async Task InitializeAsync()
    {
        // The base initialization is awaited first, and only then is a new validator built. The
        // rules below read their messages through L.
        await base.InitializeAsync();

        // A fresh InlineValidator is created on each call, so initializing twice replaces the
        // earlier rules rather than adding to them.
        var validator = new InlineValidator<BankTransferDto>();

        validator.RuleFor(x => x.SourceBankAccountId)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["SourceBankAccountId"]));
        validator.RuleFor(x => x.TargetBankAccountId)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TargetBankAccountId"]));
        // Compares the two ids by value, so an account id of X on both sides fails with the
        // localized "must be different" message.
        validator.RuleFor(x => x.TargetBankAccountId).NotEqual(x => x.SourceBankAccountId)
            .WithMessage(L["BankTransfer_SourceAndTargetMustBeDifferent"]);
        validator.RuleFor(x => x.StatusCode)
            .NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["StatusCode"]));
        // Rejects zero and negative amounts: 0 or -5 fails and 0.01 passes.
        validator.RuleFor(x => x.Amount)
            .GreaterThan(0).WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["Amount"], 0));
        // The When guard applies the positive-rate rule only when a rate is present, so leaving it
        // unset is accepted while 0 is rejected and 1.25 passes.
        validator.When(x => x.ExchangeRate.HasValue, () =>
        {
            validator.RuleFor(x => x.ExchangeRate)
                .GreaterThan(0).WithMessage(string.Format(L["FieldMustBeGreaterThan"], L["ExchangeRate"], 0));
        });

        // Binds the rules to this instance; until this line runs, ValidatorService holds whatever
        // the base class set.
        ValidatorService = new ValidatorService<BankTransferDto>(validator, this);
    }

    public string TransferNo
    {
        get => transferNo;
        // Trims before storing, so " TR-001 " is kept as "TR-001", while null stays null because
        // of the ?. operator.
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
        // Trimmed like TransferNo, so " USD " is stored as "USD". Description and CancelReason are
        // stored untrimmed.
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
