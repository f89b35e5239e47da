/*
 * Represents one debt or receivable entry on a customer's account. It is tied to a customer id and
 * optionally to a case definition, with names carried alongside the ids. InitializeAsync awaits
 * the base, then binds a ValidatorService with four NotEmpty rules covering transaction type,
 * customer id, document number and document date. The remaining fields are optional.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;

public class ListOfCustomerTransactionDto : ValidatableDto<int>
{
    private int? customerId;
    private string? transactionType;
    private string? documentNumber;
    private DateTime? documentDate;
    private decimal? debt;
    private decimal? receivable;
    private string? remark;
    private string? receiptId;
    private int? caseDefinitionId;
    private string? caseDefinitionName;
    private string? customerName;
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        var validator = new InlineValidator<ListOfCustomerTransactionDto>();
        validator.RuleFor(x => x.TransactionType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TransactionType"]));
        // NotEmpty treats a CustomerId of 0 as missing, so 0 fails the same way null does.
        validator.RuleFor(x => x.CustomerId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerId"]));
        validator.RuleFor(x => x.DocumentNumber).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentNumber"]));
        // For a DateTime? NotEmpty fails on null and on default(DateTime), which is
        // DateTime.MinValue, so a date left at its default is caught.
        validator.RuleFor(x => x.DocumentDate).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["DocumentDate"]));
        ValidatorService = new ValidatorService<ListOfCustomerTransactionDto>(validator, this);
    }
    public int? CustomerId
    {
        get => customerId;
        set => SetProperty(ref customerId, value);
    }
    public string? TransactionType
    {
        get => transactionType;
        set => SetProperty(ref transactionType, value);
    }
    public string? DocumentNumber
    {
        get => documentNumber;
        set => SetProperty(ref documentNumber, value);
    }
    public DateTime? DocumentDate
    {
        get => documentDate;
        set => SetProperty(ref documentDate, value);
    }
    /// <summary>
    /// Debt and Receivable have no rules. Both may be null or both may be filled, and nothing here
    /// checks their sign or that only one of them is set.
    /// </summary>
    public decimal? Debt
    {
        get => debt;
        set => SetProperty(ref debt, value);
    }
    public decimal? Receivable
    {
        get => receivable;
        set => SetProperty(ref receivable, value);
    }
    public string? Remark
    {
        get => remark;
        set => SetProperty(ref remark, value);
    }
    public string? ReceiptId
    {
        get => receiptId;
        set => SetProperty(ref receiptId, value);
    }
    public int? CaseDefinitionId
    {
        get => caseDefinitionId;
        set => SetProperty(ref caseDefinitionId, value);
    }
    public string? CaseDefinitionName
    {
        get => caseDefinitionName;
        set => SetProperty(ref caseDefinitionName, value);
    }
    public string? CustomerName
    {
        get => customerName;
        set => SetProperty(ref customerName, value);
    }
}
