/*
 * Holds the fields for editing a customer transaction and checks them with a FluentValidation rule
 * set that is built when the object is initialized. InitializeAsync first runs the base
 * initialization. It then registers required-field rules, whose messages put each field's
 * localized label into a shared template, and passes the validator together with this instance to
 * a ValidatorService. Each property stores its value through SetProperty, except that Amount is
 * derived and falls back to Debt or Receivable when it has not been set directly.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerTransactions;

public class UpdateCustomerTransactionInput : ValidatableDto<Guid>
{
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        // The rules exist only after InitializeAsync has run, and ValidatorService is assigned
        // last, once every rule is registered.
        var validator = new InlineValidator<UpdateCustomerTransactionInput>();

        validator.RuleFor(x => x.TransactionType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TransactionType"]));
        validator.RuleFor(x => x.CustomerId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerId"]));
        validator.RuleFor(x => x.DocumentNumber).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentNumber"]));
        // Amount is read through its getter, so a value derived from Debt or Receivable satisfies
        // this rule; NotEmpty rejects both null and 0.
        validator.RuleFor(x => x.Amount).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Amount"]));
        validator.RuleFor(x => x.DocumentDate).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentDate"]));

        ValidatorService = new ValidatorService<UpdateCustomerTransactionInput>(validator, this);
    }

    #region Properties

    public Guid? CustomerId
    {
        get => customerId;
        set => SetProperty(ref customerId, value);
    }
    private Guid? customerId;

    public string TransactionType
    {
        get => transactionType;
        set => SetProperty(ref transactionType, value);
    }
    private string transactionType;

    public string DocumentNumber
    {
        get => documentNumber;
        set => SetProperty(ref documentNumber, value);
    }
    private string documentNumber;

    public DateTime? DocumentDate
    {
        get => documentDate;
        set => SetProperty(ref documentDate, value);
    }
    private DateTime? documentDate;

    public decimal? Debt
    {
        get => debt;
        set => SetProperty(ref debt, value);
    }
    private decimal? debt;

    public decimal? Receivable
    {
        get => receivable;
        set => SetProperty(ref receivable, value);
    }
    private decimal? receivable;

    public string Remark
    {
        get => remark;
        set => SetProperty(ref remark, value);
    }
    private string remark;

    public string ReceiptId
    {
        get => receiptId;
        set => SetProperty(ref receiptId, value);
    }
    private string receiptId;

    public decimal? Amount
    {
        // An explicit amount wins; otherwise Debt is used if it is positive, else Receivable.
        // Example: with amount null, Debt 0 and Receivable 50 the result is 50; with Debt 30 it is
        // 30; a null Debt counts as 0.
        get => amount ?? ((debt ?? 0) > 0 ? debt : receivable);
        set => SetProperty(ref amount, value);
    }
    private decimal? amount;
    #endregion
}
