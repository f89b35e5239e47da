/*
 * Carries the fields supplied when an adjustment is created: business and company names, tax
 * identifiers, contact details, province and district ids, coordinates, company id, application
 * date and logo bytes. It is a validatable DTO keyed by Guid. It has no InternalId, and each of
 * its properties writes its private field through the inherited SetProperty. InitializeAsync must
 * complete before validation: it awaits base initialization, then builds an inline validator
 * requiring BusinessName and binds it to this instance as ValidatorService.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments
{
    public class CreateAdjustmentInput : ValidatableDto<Guid>
    {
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

            InlineValidator<CreateAdjustmentInput> _validator = new InlineValidator<CreateAdjustmentInput>();
            // Null, empty and whitespace-only names all fail NotEmpty. The error text is built
            // eagerly with string.Format, filling the template's placeholder with the localized
            // BusinessName label. It does not change if the localization changes later.
            _validator.RuleFor(x => x.BusinessName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"]!, L["BusinessName"]));

            // The validator is bound to this instance, and BusinessName is the only field checked.
            ValidatorService = new ValidatorService<CreateAdjustmentInput>(_validator, this);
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

        /// <summary>
        /// Kept as a raw byte array; no size or format rule applies to it.
        /// </summary>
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
            // Trimming happens before SetProperty, so "  40.9,29.1\t" is stored as "40.9,29.1".
            // Null passes through unchanged because of the null-conditional call.
            set { SetProperty(ref coordinates, value?.Trim()); }
        }

        public Guid? CompanyId
        {
            get { return companyId; }
            set { SetProperty(ref companyId, value); }
        }

        /// <summary>
        /// Nullable and unvalidated, so a create input may omit the application date.
        /// </summary>
        public DateTime? ApplicationDate
        {
            get { return applicationDate; }
            set { SetProperty(ref applicationDate, value); }
        }
    }
}
