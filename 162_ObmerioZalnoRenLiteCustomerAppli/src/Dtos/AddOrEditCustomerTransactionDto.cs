/*
 * Carries the editable fields of one customer transaction as properties, each stored through
 * SetProperty with its own name. Once InitializeAsync has been awaited, a validator requires
 * TransactionType, CustomerId, DocumentNumber, Amount and DocumentDate. Debt, Receivable, Remark
 * and ReceiptId have no rules and may stay null. Because CustomerId is a nullable int, an unset
 * customer is null and fails validation instead of defaulting to zero.
 */
using Obmerio.Core.Dtos;
using FluentValidation;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;

public class AddOrEditCustomerTransactionDto : ValidatableDto<int>
{
    private int? customerId;
    private string transactionType;
    private string documentNumber;
    private DateTime? documentDate;
    private decimal? debt;
    private decimal? receivable;
    private string remark;
    private string receiptId;
    private decimal? amount;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        // The rules are built after the base initialization because each message is formatted from
        // L at this point, filling the field's entry into "FieldCantBeNullOrEmpty". The text then
        // stays fixed.
        var validator = new InlineValidator<AddOrEditCustomerTransactionDto>();
        validator.RuleFor(x => x.TransactionType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TransactionType"]));
        validator.RuleFor(x => x.CustomerId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerId"]));
        validator.RuleFor(x => x.DocumentNumber).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentNumber"]));
        // Amount is required on its own. Debt and Receivable are optional, and nothing in this
        // class relates the three values to one another.
        validator.RuleFor(x => x.Amount).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Amount"]));
        validator.RuleFor(x => x.DocumentDate).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentDate"]));

        // ValidatorService is assigned only here, so validation against these five rules is
        // available only after InitializeAsync has run.
        ValidatorService = new ValidatorService<AddOrEditCustomerTransactionDto>(validator, this);
    }

    public int? CustomerId
    {
        get => customerId;
        set => SetProperty(ref customerId, value, nameof(CustomerId));
    }

    public string TransactionType
    {
        get => transactionType;
        set => SetProperty(ref transactionType, value, nameof(TransactionType));
    }



    public string DocumentNumber
    {
        get => documentNumber;
        set => SetProperty(ref documentNumber, value, nameof(DocumentNumber));
    }

    public DateTime? DocumentDate
    {
        get => documentDate;
        set => SetProperty(ref documentDate, value, nameof(DocumentDate));
    }

    public decimal? Debt
    {
        get => debt;
        set => SetProperty(ref debt, value, nameof(Debt));
    }

    public decimal? Receivable
    {
        get => receivable;
        set => SetProperty(ref receivable, value, nameof(Receivable));
    }

    public string Remark
    {
        get => remark;
        set => SetProperty(ref remark, value, nameof(Remark));
    }

    public string ReceiptId
    {
        get => receiptId;
        set => SetProperty(ref receiptId, value, nameof(ReceiptId));
    }

    public decimal? Amount
    {
        get => amount;
        set => SetProperty(ref amount, value, nameof(Amount));
    }
}
