/*
 * Holds one adjustment record's business, tax, contact, location, logo and application-date fields
 * as a validatable DTO keyed by Guid. Every property except InternalId keeps a private backing
 * field and writes it through the inherited SetProperty. Coordinates trims its input before doing
 * so. InitializeAsync has to run before ValidatorService exists: it awaits base initialization,
 * builds an inline FluentValidation validator whose single rule requires BusinessName, and
 * attaches that validator to this instance.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments
{
    public class AdjustmentDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// A plain auto-property, so unlike the fields below it is assigned directly and never goes
        /// through SetProperty.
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

            InlineValidator<AdjustmentDto> _validator = new InlineValidator<AdjustmentDto>();
            // NotEmpty rejects null, empty and whitespace-only names, so "   " fails. The message
            // is formatted once here from the localized template and the localized field label, so
            // it keeps the text L gave at initialization.
            _validator.RuleFor(x => x.BusinessName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"]!, L["BusinessName"]));

            // BusinessName is the only property with a rule; this validator accepts every other
            // property whatever its value.
            ValidatorService = new ValidatorService<AdjustmentDto>(_validator, this);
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
        /// Province and district are nullable ids with no rule, so either may be left unset.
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
            // Null stays null. Otherwise surrounding whitespace is removed before storing, so "
            // 41.0, 29.0 " is kept as "41.0, 29.0" and inner spaces remain.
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
