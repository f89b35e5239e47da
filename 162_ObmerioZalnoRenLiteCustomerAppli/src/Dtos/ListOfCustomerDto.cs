/*
 * Holds one row of a customer list. It combines the customer's contact, tax and bank fields with
 * type, status, group id and name, totals, activity and flag dates. InitializeAsync awaits the
 * base, builds an InlineValidator with five NotEmpty rules whose messages come from the localizer
 * L, and stores it in a ValidatorService bound to this instance. The rules built there take effect
 * only after InitializeAsync has been awaited, so the row should be initialized before it is
 * validated.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;

public class ListOfCustomerDto : ValidatableDto<int>
{
    private string? customerType;
    private string? iban;
    private string? bankAccountNumber;
    private string? bankBranchName;
    private string? bankName;
    private string? taxNumber;
    private string? taxOffice;
    private string? companyName;
    private string? notes;
    private string? address;
    private string? contactPerson;
    private string? webAddress;
    private string? emailAddress;
    private string? faxNumber;
    private string? phoneNumber2;
    private string? phoneNumber;
    private string? mobilePhone;
    private string? customerName;
    private string? customerCode;
    private decimal? totalDebt;
    private decimal? totalReceivable;
    private decimal? balance;
    private DateTime? lastActivityDate;
    private string? customerStatu;
    /// <summary>
    /// customerGroupId is the group link that has a rule. customerGroupName beside it is a separate
    /// unvalidated string, and nothing here keeps the two in step.
    /// </summary>
    private int? customerGroupId;
    private string? customerGroupName;
    private long? nationalIdentifier;
    private DateTime? addedToBlackListDate;
    private DateTime? sendFraudInfoDate;
    /// <summary>
    /// Awaits the base setup before attaching rules. A fresh validator is built on each call, so a
    /// second call replaces the earlier ValidatorService instead of adding rules to it.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        var validator = new InlineValidator<ListOfCustomerDto>();
        // Each message formats the localized FieldCantBeNullOrEmpty template with the localized
        // field label as its argument. NotEmpty on a string fails for null, for an empty string
        // and for whitespace only, so a CustomerType of " " is rejected.
        validator.RuleFor(x => x.CustomerType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerType"]));
        validator.RuleFor(x => x.CustomerCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerCode"]));
        validator.RuleFor(x => x.CustomerName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerName"]));
        // On an int? NotEmpty fails for null and also for the default 0, so a CustomerGroupId of 0
        // is reported as missing just like an unset one. Any other value, including a negative
        // one, passes.
        validator.RuleFor(x => x.CustomerGroupId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerGroupId"]));
        validator.RuleFor(x => x.CustomerStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerStatu"]));
        // Fields with no rule above, such as the contact, bank, amount and date fields, are
        // optional and pass validation when null.
        ValidatorService = new ValidatorService<ListOfCustomerDto>(validator, this);
    }
    public int? CustomerGroupId
    {
        get => customerGroupId;
        set => SetProperty(ref customerGroupId, value);
    }
    public string? CustomerGroupName
    {
        get => customerGroupName;
        set => SetProperty(ref customerGroupName, value);
    }
    public string? CustomerCode
    {
        get => customerCode;
        set => SetProperty(ref customerCode, value);
    }
    public string? CustomerName
    {
        get => customerName;
        set => SetProperty(ref customerName, value);
    }
    public string? MobilePhone
    {
        get => mobilePhone;
        set => SetProperty(ref mobilePhone, value);
    }
    public string? PhoneNumber
    {
        get => phoneNumber;
        set => SetProperty(ref phoneNumber, value);
    }
    public string? PhoneNumber2
    {
        get => phoneNumber2;
        set => SetProperty(ref phoneNumber2, value);
    }
    public string? FaxNumber
    {
        get => faxNumber;
        set => SetProperty(ref faxNumber, value);
    }
    public string? EmailAddress
    {
        get => emailAddress;
        set => SetProperty(ref emailAddress, value);
    }
    public string? WebAddress
    {
        get => webAddress;
        set => SetProperty(ref webAddress, value);
    }
    public string? ContactPerson
    {
        get => contactPerson;
        set => SetProperty(ref contactPerson, value);
    }
    public long? NationalIdentifier
    {
        get => nationalIdentifier;
        set => SetProperty(ref nationalIdentifier, value);
    }
    public string? Address
    {
        get => address;
        set => SetProperty(ref address, value);
    }
    public string? Notes
    {
        get => notes;
        set => SetProperty(ref notes, value);
    }
    public string? CompanyName
    {
        get => companyName;
        set => SetProperty(ref companyName, value);
    }
    public string? TaxOffice
    {
        get => taxOffice;
        set => SetProperty(ref taxOffice, value);
    }
    public string? TaxNumber
    {
        get => taxNumber;
        set => SetProperty(ref taxNumber, value);
    }
    public string? BankName
    {
        get => bankName;
        set => SetProperty(ref bankName, value);
    }
    public string? BankBranchName
    {
        get => bankBranchName;
        set => SetProperty(ref bankBranchName, value);
    }
    public string? BankAccountNumber
    {
        get => bankAccountNumber;
        set => SetProperty(ref bankAccountNumber, value);
    }
    public string? Iban
    {
        get => iban;
        set => SetProperty(ref iban, value);
    }
    public string? CustomerType
    {
        get => customerType;
        set => SetProperty(ref customerType, value);
    }
    public string? CustomerStatu
    {
        get => customerStatu;
        set => SetProperty(ref customerStatu, value);
    }
    public decimal? TotalDebt
    {
        get => totalDebt;
        set => SetProperty(ref totalDebt, value);
    }
    public decimal? TotalReceivable
    {
        get => totalReceivable;
        set => SetProperty(ref totalReceivable, value);
    }
    /// <summary>
    /// Balance is stored as set. Nothing here derives it from TotalDebt and TotalReceivable, so any
    /// relation among the three depends on whoever fills the row.
    /// </summary>
    public decimal? Balance
    {
        get => balance;
        set => SetProperty(ref balance, value);
    }
    public DateTime? LastActivityDate
    {
        get => lastActivityDate;
        set => SetProperty(ref lastActivityDate, value);
    }
    /// <summary>
    /// Both flag dates are optional, and no rule checks their order against each other or against
    /// LastActivityDate.
    /// </summary>
    public DateTime? AddedToBlackListDate
    {
        get => addedToBlackListDate;
        set => SetProperty(ref addedToBlackListDate, value);
    }
    public DateTime? SendFraudInfoDate
    {
        get => sendFraudInfoDate;
        set => SetProperty(ref sendFraudInfoDate, value);
    }
}
