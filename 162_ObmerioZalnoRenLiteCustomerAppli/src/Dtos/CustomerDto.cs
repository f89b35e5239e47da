/*
 * Carries one customer's contact, tax, bank and group-name details as nullable values, keyed by an
 * int identity inherited from Dto<int>. Each of the twenty properties reads its backing field and
 * writes through the base SetProperty, passing the field by reference so the base decides how an
 * assignment is stored and reported. Nothing here validates input, because the class defines no
 * InitializeAsync and no rules, so any field may stay null. The group appears only by name, with
 * no group id.
 */
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;

public class CustomerDto : Dto<int>
{
    private string? customerGroupName;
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
    /// <summary>
    /// NationalIdentifier is the only numeric member: it is a long? rather than a string, so it is
    /// set from a number, and null stands for no value.
    /// </summary>
    private long? nationalIdentifier;
    /// <summary>
    /// Properties and backing fields pair one to one. A new property should follow the same pattern
    /// of reading the field and writing it through SetProperty by ref, so that it behaves like the
    /// others.
    /// </summary>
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
    /// <summary>
    /// CustomerGroupName holds only the group's name. Unlike ListOfCustomerDto, this class has no
    /// CustomerGroupId linking it to the group.
    /// </summary>
    public string? CustomerGroupName
    {
        get => customerGroupName;
        set => SetProperty(ref customerGroupName, value);
    }
}
