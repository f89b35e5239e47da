/*
 * Holds the editable fields of one customer record as properties that store through SetProperty
 * and pass their own names, and it validates the mandatory ones. CustomerCode and CustomerName are
 * trimmed before they are stored. InitializeAsync must be awaited before validation is usable,
 * because it builds the rule set and hands it, with this instance, to a ValidatorService. The
 * CustomerStatu string drives a set of read-only derived properties (flags, a description and a
 * colour), and its setter raises change notifications for all of them on each assignment.
 */
using Obmerio.Core.Dtos;
using FluentValidation;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;

public class AddOrEditCustomerDto : ValidatableDto<int>
{
    private string customerType;
    private string iban;
    private string bankAccountNumber;
    private string bankBranchName;
    private string bankName;
    private string taxNumber;
    private string taxOffice;
    private string companyName;
    private string notes;
    private string address;
    private string contactPerson;
    private string webAddress;
    private string emailAddress;
    private string faxNumber;
    private string phoneNumber2;
    private string phoneNumber;
    private string mobilePhone;
    private string customerName;
    private string customerCode;
    private string customerStatu;
    private int? customerGroupId;
    private long? nationalIdentifier;
    private DateTime? addedToBlackListDate;
    private DateTime? sendFraudInfoDate;

    /// <summary>
    /// Awaits the base initialization first and then builds the rules. Each message is formatted
    /// once, here, from the "FieldCantBeNullOrEmpty" entry of L with the field's own entry filled
    /// in, so the text stays fixed after initialization. NotEmpty rejects null, empty and
    /// whitespace-only strings, and null for the nullable CustomerGroupId.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        var validator = new InlineValidator<AddOrEditCustomerDto>();
        validator.RuleFor(x => x.CustomerType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerType"]));
        validator.RuleFor(x => x.CustomerCode).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerCode"]));
        validator.RuleFor(x => x.CustomerName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerName"]));
        validator.RuleFor(x => x.CustomerGroupId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerGroupId"]));
        validator.RuleFor(x => x.CustomerStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerStatu"]));

        // ValidatorService is assigned only here, so the five rules take effect only after
        // InitializeAsync has completed. Calling it again replaces the validator with a new one.
        ValidatorService = new ValidatorService<AddOrEditCustomerDto>(validator, this);
    }
    public int? CustomerGroupId
    {
        get => customerGroupId;
        set => SetProperty(ref customerGroupId, value, nameof(CustomerGroupId));
    }
    public string CustomerCode
    {
        get => customerCode;
        // Trimming leaves null as null and turns "  C001 " into "C001". A whitespace-only code
        // becomes "", which the NotEmpty rule rejects.
        set => SetProperty(ref customerCode, value?.Trim(), nameof(CustomerCode));
    }

    public string CustomerName
    {
        get => customerName;
        // Trimmed in the same way as CustomerCode, while the other string properties are stored
        // exactly as given.
        set => SetProperty(ref customerName, value?.Trim(), nameof(CustomerName));
    }

    public string MobilePhone
    {
        get => mobilePhone;
        set => SetProperty(ref mobilePhone, value, nameof(MobilePhone));
    }

    public string PhoneNumber
    {
        get => phoneNumber;
        set => SetProperty(ref phoneNumber, value, nameof(PhoneNumber));
    }

    public string PhoneNumber2
    {
        get => phoneNumber2;
        set => SetProperty(ref phoneNumber2, value, nameof(PhoneNumber2));
    }

    public string FaxNumber
    {
        get => faxNumber;
        set => SetProperty(ref faxNumber, value, nameof(FaxNumber));
    }

    public string EmailAddress
    {
        get => emailAddress;
        set => SetProperty(ref emailAddress, value, nameof(EmailAddress));
    }

    public string WebAddress
    {
        get => webAddress;
        set => SetProperty(ref webAddress, value, nameof(WebAddress));
    }

    public string ContactPerson
    {
        get => contactPerson;
        set => SetProperty(ref contactPerson, value, nameof(ContactPerson));
    }

    public long? NationalIdentifier
    {
        get => nationalIdentifier;
        set => SetProperty(ref nationalIdentifier, value, nameof(NationalIdentifier));
    }

    public string Address
    {
        get => address;
        set => SetProperty(ref address, value, nameof(Address));
    }

    public string Notes
    {
        get => notes;
        set => SetProperty(ref notes, value, nameof(Notes));
    }

    public string CompanyName
    {
        get => companyName;
        set => SetProperty(ref companyName, value, nameof(CompanyName));
    }

    public string TaxOffice
    {
        get => taxOffice;
        set => SetProperty(ref taxOffice, value, nameof(TaxOffice));
    }

    public string TaxNumber
    {
        get => taxNumber;
        set => SetProperty(ref taxNumber, value, nameof(TaxNumber));
    }

    public string BankName
    {
        get => bankName;
        set => SetProperty(ref bankName, value, nameof(BankName));
    }

    public string BankBranchName
    {
        get => bankBranchName;
        set => SetProperty(ref bankBranchName, value, nameof(BankBranchName));
    }

    public string BankAccountNumber
    {
        get => bankAccountNumber;
        set => SetProperty(ref bankAccountNumber, value, nameof(BankAccountNumber));
    }

    public string Iban
    {
        get => iban;
        set => SetProperty(ref iban, value, nameof(Iban));
    }

    public string CustomerType
    {
        get => customerType;
        set => SetProperty(ref customerType, value, nameof(CustomerType));
    }



    public string CustomerStatu
    {
        get => customerStatu;
        // The eight notifications follow every assignment, whatever SetProperty does with an
        // unchanged value, so listeners of the derived status properties below are told to refresh
        // each time.
        set
        {
            SetProperty(ref customerStatu, value, nameof(CustomerStatu));
            OnPropertyChanged(nameof(CustomerStatu_Active));
            OnPropertyChanged(nameof(CustomerStatu_Passive));
            OnPropertyChanged(nameof(CustomerStatu_InGrayList));
            OnPropertyChanged(nameof(CustomerStatu_InWhiteList));
            OnPropertyChanged(nameof(CustomerStatu_InBlackList));
            OnPropertyChanged(nameof(CustomerStatu_IsFraud));
            OnPropertyChanged(nameof(CustomerStatuDescription));
            OnPropertyChanged(nameof(CustomerStatu_Color));
        }
    }
    /// <summary>
    /// The comparisons are ordinal and case-sensitive, so "active" or " Active" with a leading
    /// space sets none of these flags.
    /// </summary>
    public bool CustomerStatu_Active => CustomerStatu == "Active";
    public bool CustomerStatu_Passive => CustomerStatu == "Passive";
    public bool CustomerStatu_InGrayList => CustomerStatu == "InGrayList";
    public bool CustomerStatu_InWhiteList => CustomerStatu == "InWhiteList";
    public bool CustomerStatu_InBlackList => CustomerStatu == "InBlackList";
    public bool CustomerStatu_IsFraud => CustomerStatu == "InBlackList";
    /// <summary>
    /// Before initialization this returns the raw status. Afterwards it looks the status up in L
    /// under a composed key: "Passive" gives "CustomerStatu_PassiveDescription", and null or ""
    /// gives "CustomerStatu_NullDescription".
    /// </summary>
    public string CustomerStatuDescription => IsInitialized ? L["CustomerStatu_" + (string.IsNullOrEmpty(CustomerStatu) ? "Null" : CustomerStatu) + "Description"] : CustomerStatu;
    /// <summary>
    /// Matches the exact status text, so "InWhiteList" gives "Green". Any other value, including
    /// null or a different casing, maps to "Transparent".
    /// </summary>
    public string CustomerStatu_Color => CustomerStatu switch
    {
        "Active" => "LightBlue",
        "Passive" => "Lavender",
        "InGrayList" => "LightSeaGreen",
        "InWhiteList" => "Green",
        "InBlackList" => "Red",
        _ => "Transparent"
    };

    public DateTime? AddedToBlackListDate
    {
        get => addedToBlackListDate;
        set => SetProperty(ref addedToBlackListDate, value, nameof(AddedToBlackListDate));
    }

    public DateTime? SendFraudInfoDate
    {
        get => sendFraudInfoDate;
        set => SetProperty(ref sendFraudInfoDate, value, nameof(SendFraudInfoDate));
    }

}
