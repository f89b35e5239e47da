/*
 * Carries the editable fields of an adjustment for an update: names, tax identifiers, contact
 * details, location ids, coordinates, company id, application date and logo bytes. It is a
 * validatable DTO keyed by Guid. Like the create input, it has no InternalId, and each property
 * writes its private field through the inherited SetProperty. Calling InitializeAsync awaits base
 * initialization, then creates an inline validator requiring BusinessName and assigns it to
 * ValidatorService, so validation depends on that call having finished.
 */
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Adjustments
{
    public class UpdateAdjustmentInput : ValidatableDto<Guid>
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

            InlineValidator<UpdateAdjustmentInput> _validator = new InlineValidator<UpdateAdjustmentInput>();
            // NotEmpty fails for null, "" and whitespace such as "  ". The message is a fixed
            // string formatted here from the localized template and the localized BusinessName
            // label. It is not re-read when validation later runs.
            _validator.RuleFor(x => x.BusinessName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"]!, L["BusinessName"]));

            // BusinessName is the only rule, so an update with every other field cleared to null
            // still passes this validator.
            ValidatorService = new ValidatorService<UpdateAdjustmentInput>(_validator, this);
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
        /// The logo is a byte array reference with no rule on its length or content.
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
            // Surrounding whitespace is stripped before the value is stored, so " 39.9 , 32.8 "
            // becomes "39.9 , 32.8" with its inner spacing kept. A null value remains null.
            set { SetProperty(ref coordinates, value?.Trim()); }
        }

        public Guid? CompanyId
        {
            get { return companyId; }
            set { SetProperty(ref companyId, value); }
        }

        /// <summary>
        /// No rule applies here, so the application date may be null on update.
        /// </summary>
        public DateTime? ApplicationDate
        {
            get { return applicationDate; }
            set { SetProperty(ref applicationDate, value); }
        }
    }
}
