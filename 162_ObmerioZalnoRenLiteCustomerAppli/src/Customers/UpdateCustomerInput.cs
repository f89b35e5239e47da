/*
 * Carries the editable fields of a customer for an update, each behind a SetProperty-backed
 * property; CustomerCode, CustomerName and Coordinates are trimmed on set. InitializeAsync builds
 * a FluentValidation validator with four always-on rules plus rules that switch on
 * CustomerLegalType and CustomerLegalEntityType, then pairs it with this instance in a
 * ValidatorService. The CustomerStatu setter is the single place that announces the derived status
 * flags, description and colour, since those have no backing fields. Those derived values compare
 * CustomerStatu against fixed codes such as "Active" and "InBlackList".
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers
{
    public class UpdateCustomerInput : ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            // Base initialization is awaited before the rules are built. Every message below is
            // formatted once, here, from L.
            await base.InitializeAsync();
            var validator = new InlineValidator<UpdateCustomerInput>();

            // These four rules always apply: blank strings and a null or Guid.Empty group id fail.
            validator.RuleFor(x => x.CustomerType)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerType"]));

            validator.RuleFor(x => x.CustomerName)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerName"]));

            validator.RuleFor(x => x.CustomerGroupId)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerGroupId"]));

            validator.RuleFor(x => x.CustomerStatu)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerStatu"]));

            // && binds tighter than ||, so the rule applies for "NaturalPerson", or for
            // "LegalEntity" with "SoleProprietorship". Example: LegalType "LegalEntity" with
            // EntityType "Corporation" skips it, and LegalType null skips it too. For a long?,
            // NotEmpty rejects both null and 0. The comparisons are ordinal and case-sensitive, so
            // "naturalperson" does not match.
            validator.RuleFor(x => x.NationalIdentifier)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["NationalIdentifier"]))
                .When(x => x.CustomerLegalType == "NaturalPerson"
                || x.CustomerLegalType == "LegalEntity" && x.CustomerLegalEntityType == "SoleProprietorship");


            // The three rules below all apply only when CustomerLegalType is exactly
            // "LegalEntity". A sole proprietorship therefore needs NationalIdentifier, TaxNumber,
            // CompanyName and CustomerLegalEntityType all filled in.
            validator.RuleFor(x => x.TaxNumber)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["TaxNumber"]))
                .When(x => x.CustomerLegalType == "LegalEntity");

            validator.RuleFor(x => x.CompanyName)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CompanyName"]))
                .When(x => x.CustomerLegalType == "LegalEntity");

            // This rule guarantees CustomerLegalEntityType is set for a legal entity. It does not
            // check which value is set, so any non-blank text passes.
            validator.RuleFor(x => x.CustomerLegalEntityType)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerLegalEntityType"]))
                .When(x => x.CustomerLegalType == "LegalEntity");


            // Assigned last, after every rule has been added to the validator.
            ValidatorService = new ValidatorService<UpdateCustomerInput>(validator, this);
        }

        private Guid? customerGroupId;
        /// <summary>
        /// Müşteri grubu Id
        /// </summary>
        public Guid? CustomerGroupId
        {
            get => customerGroupId;
            set => SetProperty(ref customerGroupId, value);
        }

        private string customerCode;
        /// <summary>
        /// Müşteri kodu
        /// </summary>
        public string CustomerCode
        {
            get => customerCode;
            // Trimming on set means stored codes never carry outer spaces; null passes through
            // unchanged.
            set => SetProperty(ref customerCode, value?.Trim());
        }

        private string customerName;
        /// <summary>
        /// Müşteri adı
        /// </summary>
        public string CustomerName
        {
            get => customerName;
            // Because the name is trimmed before storing, "  Ali  " is kept as "Ali", and an
            // all-space name becomes "", which the NotEmpty rule then rejects.
            set => SetProperty(ref customerName, value?.Trim());
        }

        private string mobilePhone;
        /// <summary>
        /// Cep telefonu
        /// </summary>
        public string MobilePhone
        {
            get => mobilePhone;
            set => SetProperty(ref mobilePhone, value);
        }

        private string phoneNumber;
        /// <summary>
        /// Telefon
        /// </summary>
        public string PhoneNumber
        {
            get => phoneNumber;
            set => SetProperty(ref phoneNumber, value);
        }

        private string phoneNumber2;
        /// <summary>
        /// Telefon 2
        /// </summary>
        public string PhoneNumber2
        {
            get => phoneNumber2;
            set => SetProperty(ref phoneNumber2, value);
        }

        private string faxNumber;
        /// <summary>
        /// Fax
        /// </summary>
        public string FaxNumber
        {
            get => faxNumber;
            set => SetProperty(ref faxNumber, value);
        }

        private string emailAddress;
        /// <summary>
        /// ePosta
        /// </summary>
        public string EmailAddress
        {
            get => emailAddress;
            set => SetProperty(ref emailAddress, value);
        }

        private string webAddress;
        /// <summary>
        /// Internet adresi
        /// </summary>
        public string WebAddress
        {
            get => webAddress;
            set => SetProperty(ref webAddress, value);
        }

        private string contactPerson;
        /// <summary>
        /// İlgili kişi
        /// </summary>
        public string ContactPerson
        {
            get => contactPerson;
            set => SetProperty(ref contactPerson, value);
        }

        private long? nationalIdentifier;
        /// <summary>
        /// TC kimlik numarası
        /// </summary>
        public long? NationalIdentifier
        {
            get => nationalIdentifier;
            // Required only under the legal-type condition in InitializeAsync. As a number, 0
            // counts as empty there.
            set => SetProperty(ref nationalIdentifier, value);
        }

        private string address;
        /// <summary>
        /// Adres
        /// </summary>
        public string Address
        {
            get => address;
            set => SetProperty(ref address, value);
        }

        private Guid? provinceId;
        /// <summary>
        /// İl Id 
        /// </summary>
        public Guid? ProvinceId
        {
            get => provinceId;
            set => SetProperty(ref provinceId, value);
        }

        private Guid? districtId;
        /// <summary>
        /// İlçe Id
        /// </summary>
        public Guid? DistrictId
        {
            get => districtId;
            set => SetProperty(ref districtId, value);
        }

        private string coordinates;
        /// <summary>
        /// Koordinat 
        /// </summary>
        public string Coordinates
        {
            get => coordinates;
            // Null stays null; any other value is stored without leading or trailing whitespace.
            set => SetProperty(ref coordinates, value?.Trim());
        }

        private string notes;
        /// <summary>
        /// Notlar
        /// </summary>
        public string Notes
        {
            get => notes;
            set => SetProperty(ref notes, value);
        }

        private string companyName;
        /// <summary>
        /// Ticari unvanı 
        /// </summary>
        public string CompanyName
        {
            get => companyName;
            set => SetProperty(ref companyName, value);
        }

        private string taxOffice;
        /// <summary>
        /// Vergi dairesi
        /// </summary>
        public string TaxOffice
        {
            get => taxOffice;
            set => SetProperty(ref taxOffice, value);
        }

        private string taxNumber;
        /// <summary>
        /// Vergi Numarası 
        /// </summary>
        public string TaxNumber
        {
            get => taxNumber;
            set => SetProperty(ref taxNumber, value);
        }

        private string bankName;
        /// <summary>
        /// Müşteri banka adı
        /// </summary>
        public string BankName
        {
            get => bankName;
            set => SetProperty(ref bankName, value);
        }


        private string bankBranchName;
        /// <summary>
        /// Banka şubesi
        /// </summary>
        public string BankBranchName
        {
            get => bankBranchName;
            set => SetProperty(ref bankBranchName, value);
        }

        private string bankAccountNumber;
        /// <summary>
        /// Banka hesap numarası
        /// </summary>
        public string BankAccountNumber
        {
            get => bankAccountNumber;
            set => SetProperty(ref bankAccountNumber, value);
        }

        private string iban;
        /// <summary>
        /// Banka IBAN 
        /// </summary>
        public string Iban
        {
            get => iban;
            set => SetProperty(ref iban, value);
        }

        /// <summary>
        /// Required by the validator but not checked against a list of codes: any non-blank string
        /// passes.
        /// </summary>
        private string customerType;
        /// <summary>
        /// Tipi : 1.Bozi(Tüzel) 2.Real(Gerçek)
        /// </summary>
        public string CustomerType
        {
            get => customerType;
            set => SetProperty(ref customerType, value);
        }

        /// <summary>
        /// Its value selects which conditional rules in InitializeAsync apply; the setter does not
        /// announce any dependent property.
        /// </summary>
        private string customerLegalType;
        /// <summary>
        /// Müşterinin hukuki türü 
        /// </summary>
        public string CustomerLegalType
        {
            get => customerLegalType;
            set => SetProperty(ref customerLegalType, value);
        }

        private string customerLegalEntityType;
        /// <summary>
        /// Müşterinin tüzel kşilik türü
        /// </summary>
        public string CustomerLegalEntityType
        {
            get => customerLegalEntityType;
            set => SetProperty(ref customerLegalEntityType, value);
        }

        private string customerStatu;
        /// <summary>
        /// 1. Aktif, 2.Pasif, 3.GriListede, 4.BeyazListede, 5.KaraListede
        /// </summary>
        public string CustomerStatu
        {
            get => customerStatu;
            set
            {
                // The field is set first, so any listener that reads a derived property in
                // response to the calls below already sees the new status.
                SetProperty(ref customerStatu, value);
                // The derived flags have no setters or fields, so these calls are the only notice
                // that they changed. They run every time this setter runs.
                OnPropertyChanged(nameof(CustomerStatu_Active));
                OnPropertyChanged(nameof(CustomerStatu_Passive));
                OnPropertyChanged(nameof(CustomerStatu_InGrayList));
                OnPropertyChanged(nameof(CustomerStatu_InWhiteList));
                OnPropertyChanged(nameof(CustomerStatu_InBlackList));
                OnPropertyChanged(nameof(CustomerStatu_IsFraud));

                // The description and colour also derive from CustomerStatu and are announced for
                // the same reason.
                OnPropertyChanged(nameof(CustomerStatuDescription));
                OnPropertyChanged(nameof(CustomerStatu_Color));
            }
        }

        /// <summary>
        /// Each flag is an ordinal, case-sensitive comparison. A null or unrecognised status leaves
        /// every flag false.
        /// </summary>
        public bool CustomerStatu_Active => CustomerStatu == "Active";
        public bool CustomerStatu_Passive => CustomerStatu == "Passive";
        public bool CustomerStatu_InGrayList => CustomerStatu == "InGrayList";
        public bool CustomerStatu_InWhiteList => CustomerStatu == "InWhiteList";
        public bool CustomerStatu_InBlackList => CustomerStatu == "InBlackList";
        public bool CustomerStatu_IsFraud => CustomerStatu == "InBlackList";



        /// <summary>
        /// Once IsInitialized is true, it builds an L key from the status: "Active" gives
        /// "CustomerStatu_ActiveDescription", and null or "" gives "CustomerStatu_NullDescription".
        /// Before then it returns the raw status code, which may be null.
        /// </summary>
        public string CustomerStatuDescription => IsInitialized
            ? L["CustomerStatu_" + (string.IsNullOrEmpty(CustomerStatu) ? "Null" : CustomerStatu) + "Description"]
            : CustomerStatu;

        /// <summary>
        /// Maps each known status code to a colour name. null and any other code, including
        /// different casing such as "active", fall to "Transparent".
        /// </summary>
        public string CustomerStatu_Color => CustomerStatu switch
        {
            "Active" => "LightBlue",
            "Passive" => "Lavender",
            "InGrayList" => "Orange",
            "InWhiteList" => "Green",
            "InBlackList" => "Red",
            _ => "Transparent"
        };


        /// <summary>
        /// Both dates are stored as set; nothing here ties them to CustomerStatu or fills them in
        /// when the status changes.
        /// </summary>
        private DateTime? addedToBlackListDate;
        /// <summary>
        /// Karalisteye eklenme tarihi
        /// </summary>
        public DateTime? AddedToBlackListDate
        {
            get => addedToBlackListDate;
            set => SetProperty(ref addedToBlackListDate, value);
        }

        private DateTime? sendFraudInfoDate;
        /// <summary>
        /// Dolandırıcılık bilgisi gönderme tarihi
        /// </summary>
        public DateTime? SendFraudInfoDate
        {
            get => sendFraudInfoDate;
            set => SetProperty(ref sendFraudInfoDate, value);
        }
    }
}
