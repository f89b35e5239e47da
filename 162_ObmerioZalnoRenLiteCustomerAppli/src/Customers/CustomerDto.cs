/*
 * Carries a customer record: group, contact, address, tax, bank, status, balance and date fields.
 * Every field except InternalId is a private backing field behind a property whose setter goes
 * through SetProperty, and only Coordinates alters the value on the way in, by trimming it.
 * InitializeAsync builds a FluentValidation InlineValidator requiring CustomerType, CustomerName,
 * CustomerGroupId and CustomerStatu, and pairs it with this instance in a ValidatorService, so
 * these rules exist only after InitializeAsync has run. Display names such as CustomerGroupName,
 * ProvinceName and DistrictName sit beside their ids as separate fields, and nothing here keeps a
 * name in step with its id.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers
{
    public class CustomerDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// Plain auto-property, set directly rather than through SetProperty like the other fields.
        /// </summary>
        public int InternalId { get; set; }


        public override async Task InitializeAsync()
        {
            // The base initialization is awaited first, and only then is L read for the messages
            // below. Each message is formatted eagerly with string.Format, so its text is fixed
            // when this method runs.
            await base.InitializeAsync();
            var validator = new InlineValidator<CustomerDto>();

            // For strings, NotEmpty rejects null, "" and whitespace. CustomerType is only checked
            // for being non-blank, not against any list of allowed codes.
            validator.RuleFor(x => x.CustomerType)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerType"]));

            validator.RuleFor(x => x.CustomerName)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerName"]));

            // For a Guid? property, NotEmpty rejects both null and Guid.Empty, so a group id of
            // all zeros fails just as a missing one does.
            validator.RuleFor(x => x.CustomerGroupId)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerGroupId"]));

            // CustomerStatu is required but is otherwise a free string. UpdateCustomerInput is
            // what compares it with codes such as "Active".
            validator.RuleFor(x => x.CustomerStatu)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CustomerStatu"]));

            // The validator is built fresh on each call, and the ValidatorService that pairs it
            // with this instance replaces any earlier one.
            ValidatorService = new ValidatorService<CustomerDto>(validator, this);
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

        /// <summary>
        /// Stored independently of CustomerGroupId: setting one does not update the other, and
        /// neither is validated against the other.
        /// </summary>
        private string customerGroupName;
        /// <summary>
        /// Müşteri grubu adı
        /// </summary>
        public string CustomerGroupName
        {
            get => customerGroupName;
            set => SetProperty(ref customerGroupName, value);
        }

        private string customerCode;
        /// <summary>
        /// Müşteri kodu
        /// </summary>
        public string CustomerCode
        {
            get => customerCode;
            set => SetProperty(ref customerCode, value);
        }

        /// <summary>
        /// Unlike UpdateCustomerInput.CustomerName, this setter does not trim, so surrounding
        /// spaces are kept as given.
        /// </summary>
        private string customerName;
        /// <summary>
        /// Müşteri adı
        /// </summary>
        public string CustomerName
        {
            get => customerName;
            set => SetProperty(ref customerName, value);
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

        /// <summary>
        /// A nullable long, so null means no number was given. As a number it cannot keep leading
        /// zeros, and no rule here requires it.
        /// </summary>
        private long? nationalIdentifier;
        /// <summary>
        /// Müşterinin TC Kokimlik Numarası
        /// </summary>
        public long? NationalIdentifier
        {
            get => nationalIdentifier;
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

        /// <summary>
        /// Kept beside ProvinceId as its own field; the same holds for DistrictName and DistrictId
        /// below.
        /// </summary>
        private string provinceName;
        /// <summary>
        /// İl Adı
        /// </summary>
        public string ProvinceName
        {
            get => provinceName;
            set => SetProperty(ref provinceName, value);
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

        private string districtName;
        /// <summary>
        /// İlçe Adı
        /// </summary>
        public string DistrictName
        {
            get => districtName;
            set => SetProperty(ref districtName, value);
        }

        private string coordinates;
        /// <summary>
        /// Koordinat 
        /// </summary>
        public string Coordinates
        {
            get => coordinates;
            // The null-conditional Trim leaves null as null and strips outer whitespace otherwise:
            // "  41.0,29.0 " is stored as "41.0,29.0".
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
        /// No rule in this class reads CustomerLegalType or CustomerLegalEntityType; the
        /// conditional legal-type rules exist only in UpdateCustomerInput.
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
            set => SetProperty(ref customerStatu, value);
        }

        /// <summary>
        /// The amounts below are nullable, so null is distinct from 0. Each is stored exactly as
        /// set: nothing here computes Balance or any other total from the rest.
        /// </summary>
        private decimal? totalDebt;
        /// <summary>
        /// Toplam borç
        /// </summary>
        public decimal? TotalDebt
        {
            get => totalDebt;
            set => SetProperty(ref totalDebt, value);
        }

        private decimal? totalReceivable;
        /// <summary>
        /// Toplam alacak 
        /// </summary>
        public decimal? TotalReceivable
        {
            get => totalReceivable;
            set => SetProperty(ref totalReceivable, value);
        }

        private decimal? balance;
        /// <summary>
        /// Toplam borç - Toplam cirosu
        /// </summary>
        public decimal? Balance
        {
            get => balance;
            set => SetProperty(ref balance, value);
        }

        private decimal? installmentBalance;
        /// <summary>
        /// Taksitlendirilen miktar
        /// </summary>
        public decimal? InstallmentBalance
        {
            get => installmentBalance;
            set => SetProperty(ref installmentBalance, value);
        }

        private decimal? installableBalance;
        /// <summary>
        /// Taksitlendirilebilir miktar
        /// </summary>
        public decimal? InstallableBalance
        {
            get => installableBalance;
            set => SetProperty(ref installableBalance, value);
        }


        /// <summary>
        /// The three dates are nullable and are stored as given, with no conversion or check on
        /// their order.
        /// </summary>
        private DateTime? lastActivityDate;
        /// <summary>
        /// Son işlem tarihi
        /// </summary>
        public DateTime? LastActivityDate
        {
            get => lastActivityDate;
            set => SetProperty(ref lastActivityDate, value);
        }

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
