/*
 * Holds the fields for creating a customer and validates them with a FluentValidation rule set
 * built in InitializeAsync. Some fields are always required, while others become required
 * depending on CustomerLegalType and CustomerLegalEntityType. Properties store their values
 * through SetProperty, and a few string values are trimmed first. CustomerStatu drives several
 * read-only derived properties (status flags, a localized description and a color), so its setter
 * raises a change notification for each of them by name.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;

public class CreateCustomerInput : ValidatableDto<Guid>
{
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        // Rules are registered only here, so validation depends on InitializeAsync having run.
        var validator = new InlineValidator<CreateCustomerInput>();
        validator.RuleFor(x => x.CustomerType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerType"]));
        validator.RuleFor(x => x.CustomerName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerName"]));
        // For a Guid?, NotEmpty fails on both null and Guid.Empty.
        validator.RuleFor(x => x.CustomerGroupId).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerGroupId"]));
        validator.RuleFor(x => x.CustomerStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerStatu"]));
        // The legal-type checks are exact string matches, so any difference in case or spelling
        // skips the condition. NationalIdentifier is required for a natural person, and for a
        // legal entity only when it is a sole proprietorship; because the field is a long?,
        // NotEmpty rejects both null and 0.
        validator.When(x=>x.CustomerLegalType == "NaturalPerson" || (x.CustomerLegalType == "LegalEntity" && x.CustomerLegalEntityType=="SoleProprietorship"),
            () => validator.RuleFor(x => x.NationalIdentifier).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["NationalIdentifier"])));
        // Every legal entity needs a tax number, a company name and an entity type, so a sole
        // proprietorship must also supply NationalIdentifier under the rule above.
        validator.When(x => x.CustomerLegalType == "LegalEntity",
            () => 
            {
                validator.RuleFor(x => x.TaxNumber).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TaxNumber"]));
                validator.RuleFor(x => x.CompanyName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CompanyName"]));
                validator.RuleFor(x => x.CustomerLegalEntityType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerLegalEntityType"]));
            });
        // The service is built after every rule and condition is in place, and it receives this
        // instance as the object to validate.
        ValidatorService = new ValidatorService<CreateCustomerInput>(validator, this);
    }

    #region Properties

    public Guid? CustomerGroupId
    {
        get => customerGroupId;
        set => SetProperty(ref customerGroupId, value);
    }
    private Guid? customerGroupId;

    public string CustomerCode
    {
        get => customerCode;
        // The value is trimmed on assignment, so the stored code never has leading or trailing
        // whitespace, and a null stays null.
        set => SetProperty(ref customerCode, value?.Trim());
    }
    private string customerCode;

    public string CustomerName
    {
        get => customerName;
        // Because of the trimming, a name made only of spaces is stored as an empty string, which
        // the NotEmpty rule then rejects.
        set => SetProperty(ref customerName, value?.Trim());
    }
    private string customerName;

    public string MobilePhone
    {
        get => mobilePhone;
        set => SetProperty(ref mobilePhone, value);
    }
    private string mobilePhone;

    public string PhoneNumber
    {
        get => phoneNumber;
        set => SetProperty(ref phoneNumber, value);
    }
    private string phoneNumber;

    public string PhoneNumber2
    {
        get => phoneNumber2;
        set => SetProperty(ref phoneNumber2, value);
    }
    private string phoneNumber2;

    public string FaxNumber
    {
        get => faxNumber;
        set => SetProperty(ref faxNumber, value);
    }
    private string faxNumber;

    public string EmailAddress
    {
        get => emailAddress;
        set => SetProperty(ref emailAddress, value);
    }
    private string emailAddress;

    public string WebAddress
    {
        get => webAddress;
        set => SetProperty(ref webAddress, value);
    }
    private string webAddress;

    public string ContactPerson
    {
        get => contactPerson;
        set => SetProperty(ref contactPerson, value);
    }
    private string contactPerson;

    public long? NationalIdentifier
    {
        get => nationalIdentifier;
        set => SetProperty(ref nationalIdentifier, value);
    }
    private long? nationalIdentifier;

    public string Address
    {
        get => address;
        set => SetProperty(ref address, value);
    }
    private string address;

    public Guid? ProvinceId
    {
        get => provinceId;
        set => SetProperty(ref provinceId, value);
    }
    private Guid? provinceId;

    public Guid? DistrictId
    {
        get => districtId;
        set => SetProperty(ref districtId, value);
    }
    private Guid? districtId;

    public string Coordinates
    {
        get => coordinates;
        // Trimmed the same way as the code and the name.
        set => SetProperty(ref coordinates, value?.Trim());
    }
    private string coordinates;

    public string Notes
    {
        get => notes;
        set => SetProperty(ref notes, value);
    }
    private string notes;

    public string CompanyName
    {
        get => companyName;
        set => SetProperty(ref companyName, value);
    }
    private string companyName;

    public string TaxOffice
    {
        get => taxOffice;
        set => SetProperty(ref taxOffice, value);
    }
    private string taxOffice;

    public string TaxNumber
    {
        get => taxNumber;
        set => SetProperty(ref taxNumber, value);
    }
    private string taxNumber;

    public string BankName
    {
        get => bankName;
        set => SetProperty(ref bankName, value);
    }
    private string bankName;

    public string BankBranchName
    {
        get => bankBranchName;
        set => SetProperty(ref bankBranchName, value);
    }
    private string bankBranchName;

    public string BankAccountNumber
    {
        get => bankAccountNumber;
        set => SetProperty(ref bankAccountNumber, value);
    }
    private string bankAccountNumber;

    public string Iban
    {
        get => iban;
        set => SetProperty(ref iban, value);
    }
    private string iban;

    public string CustomerType
    {
        get => customerType;
        set => SetProperty(ref customerType, value);
    }
    private string customerType;

    public string CustomerLegalType
    {
        get => customerLegalType;
        set => SetProperty(ref customerLegalType, value);
    }
    private string customerLegalType;

    public string CustomerLegalEntityType
    {
        get => customerLegalEntityType;
        set => SetProperty(ref customerLegalEntityType, value);
    }
    private string customerLegalEntityType;

    public string CustomerStatu
    {
        get => customerStatu;
        set
        {
            // The derived status properties below have no backing fields, so each one is notified
            // here by name after the value is stored. Renaming any of them means updating the
            // matching string here.
            SetProperty(ref customerStatu, value);
            OnPropertyChanged("CustomerStatu_Active");
            OnPropertyChanged("CustomerStatu_Passive");
            OnPropertyChanged("CustomerStatu_InGrayList");
            OnPropertyChanged("CustomerStatu_InWhiteList");
            OnPropertyChanged("CustomerStatu_InBlackList");
            OnPropertyChanged("CustomerStatu_IsFraud");
            OnPropertyChanged("CustomerStatuDescription");
            OnPropertyChanged("CustomerStatu_Color");
        }
    }
    private string customerStatu;

    /// <summary>
    /// The flags compare against exact status strings, so a null status makes every flag false.
    /// </summary>
    public bool CustomerStatu_Active { get => CustomerStatu == "Active"; }

    public bool CustomerStatu_Passive { get => CustomerStatu == "Passive"; }

    public bool CustomerStatu_InGrayList { get => CustomerStatu == "InGrayList"; }

    public bool CustomerStatu_InWhiteList { get => CustomerStatu == "InWhiteList"; }

    public bool CustomerStatu_InBlackList { get => CustomerStatu == "InBlackList"; }

    public bool CustomerStatu_IsFraud { get => CustomerStatu == "InBlackList"; }

    /// <summary>
    /// Before initialization this returns the raw status. After initialization it looks up
    /// localized text by a built key: Active gives CustomerStatu_ActiveDescription, and a null or
    /// empty status gives CustomerStatu_NullDescription.
    /// </summary>
    public string CustomerStatuDescription { get => IsInitialized ? L["CustomerStatu_" + (string.IsNullOrEmpty(CustomerStatu) ? "Null" : CustomerStatu) + "Description"] : CustomerStatu; }

    public string CustomerStatu_Color
    {
        get
        {
            // Maps each known status to a color name; a null or unlisted value gives Transparent.
            switch (CustomerStatu)
            {
                case "Active": return "LightBlue";
                case "Passive": return "Lavender";
                case "InGrayList": return "Orange";
                case "InWhiteList": return "Green";
                case "InBlackList": return "Red";
                default: return "Transparent";
            }
        }
    }

    public DateTime? AddedToBlackListDate
    {
        get => addedToBlackListDate;
        set => SetProperty(ref addedToBlackListDate, value);
    }
    private DateTime? addedToBlackListDate;

    public DateTime? SendFraudInfoDate
    {
        get => sendFraudInfoDate;
        set => SetProperty(ref sendFraudInfoDate, value);
    }
    private DateTime? sendFraudInfoDate;
    #endregion
}
