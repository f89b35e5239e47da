/*
 * Holds one adjustment row's fields as a validatable DTO keyed by Guid, together with an integer
 * InternalId: business and company names, tax identifiers, contact details, location ids,
 * coordinates, company id, application date and logo bytes. Every property other than InternalId
 * writes its private field through the inherited SetProperty, and Coordinates trims its input
 * first. InitializeAsync must run before ValidatorService can be used: it awaits base
 * initialization, builds an inline validator requiring BusinessName and attaches it to this
 * instance.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Dtos
{
    public class ListOfAdjustmentDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// An auto-property assigned directly, bypassing the SetProperty path that the other
        /// properties use.
        /// </summary>
        public int InternalId { get; set; }

        private string? businessName;
        private string? companyName;
        private string? taxOffice;
        private string? taxNumber;
        private string? mersisNumber;
        private string? emailAddress;
        private string? webAddress;
        private string? phoneNumber;
        private string? phoneNumber2;
        private string? address;
        private Guid? provinceId;
        private Guid? districtId;
        private string? coordinates;
        private Guid? companyId;
        private DateTime? applicationDate;
        private byte[]? companyLogo;

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<ListOfAdjustmentDto> _validator = new InlineValidator<ListOfAdjustmentDto>();
            // NotEmpty rejects null, empty and whitespace-only values, so a row with BusinessName
            // "\t" is invalid. The message string is formatted once at initialization from the
            // localized template and label.
            _validator.RuleFor(x => x.BusinessName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"]!, L["BusinessName"]));

            // Only BusinessName is checked; the other fields pass this validator with any value,
            // including null.
            ValidatorService = new ValidatorService<ListOfAdjustmentDto>(_validator, this);
        }

        public string? BusinessName
        {
            get { return businessName; }
            set { SetProperty(ref businessName, value); }
        }

        public string? CompanyName
        {
            get { return companyName; }
            set { SetProperty(ref companyName, value); }
        }

        public byte[]? CompanyLogo
        {
            get { return companyLogo; }
            set { SetProperty(ref companyLogo, value); }
        }

        public string? TaxOffice
        {
            get { return taxOffice; }
            set { SetProperty(ref taxOffice, value); }
        }

        public string? TaxNumber
        {
            get { return taxNumber; }
            set { SetProperty(ref taxNumber, value); }
        }

        public string? MersisNumber
        {
            get { return mersisNumber; }
            set { SetProperty(ref mersisNumber, value); }
        }

        public string? EmailAddress
        {
            get { return emailAddress; }
            set { SetProperty(ref emailAddress, value); }
        }

        public string? WebAddress
        {
            get { return webAddress; }
            set { SetProperty(ref webAddress, value); }
        }

        public string? PhoneNumber
        {
            get { return phoneNumber; }
            set { SetProperty(ref phoneNumber, value); }
        }

        public string? PhoneNumber2
        {
            get { return phoneNumber2; }
            set { SetProperty(ref phoneNumber2, value); }
        }

        public string? Address
        {
            get { return address; }
            set { SetProperty(ref address, value); }
        }

        /// <summary>
        /// Both location ids are nullable and have no rule, so a row may carry neither.
        /// </summary>
        public Guid? ProvinceId
        {
            get { return provinceId; }
            set { SetProperty(ref provinceId, value); }
        }

        public Guid? DistrictId
        {
            get { return districtId; }
            set { SetProperty(ref districtId, value); }
        }

        public string? Coordinates
        {
            get { return coordinates; }
            // Leading and trailing whitespace is removed before storing, so " 38.4,27.1 " is kept
            // as "38.4,27.1". A null value is stored as null.
            set { SetProperty(ref coordinates, value?.Trim()); }
        }

        public Guid? CompanyId
        {
            get { return companyId; }
            set { SetProperty(ref companyId, value); }
        }

        public DateTime? ApplicationDate
        {
            get { return applicationDate; }
            set { SetProperty(ref applicationDate, value); }
        }
    }
}
