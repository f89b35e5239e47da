/*
 * Holds the data for adding or editing an adjustment: business, tax, contact, logo, company link
 * and application date. Every property setter goes through the base ValidatableDto's SetProperty
 * rather than writing the field directly. InitializeAsync must run before validation applies. It
 * finishes the base setup, builds an inline FluentValidation rule set, and installs it as the
 * ValidatorService bound to this instance.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;
using Obmerio.Core.ViewModels;


namespace Obmerio.ZalnoRen.Lite.Adjustment.Application.Contracts.Dtos
{
    public class AddOrEditAdjustmentDto : ValidatableDto<int>
    {
        private string businessName;
        private string companyName;
        private string taxOffice;
        private string taxNumber;
        private string mersisNumber;
        private string emailAddress;
        private string webAddress;
        private string phoneNumber;
        private string phoneNumber2;
        private string address;
        private int? companyId;
        private DateTime? applicationDate;
        private byte[] companyLogo;

        /// <summary>
        /// Awaits the base initialization before building rules. Each call creates a new validator
        /// and replaces any ValidatorService set earlier.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<AddOrEditAdjustmentDto> adjustmentValidator = new();

            // BusinessName is the only field with a rule. For strings, NotEmpty fails on null, an
            // empty string or whitespace only. The message is the localized template with the
            // localized field name filled in by string.Format.
            adjustmentValidator.RuleFor(x => x.BusinessName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BusinessName"]));

            // Passing this ties the service to this exact object, so validation reads its current
            // property values.
            ValidatorService = new ValidatorService<AddOrEditAdjustmentDto>(adjustmentValidator, this);
        }

        public string? BusinessName
        {
            get => businessName;
            set => SetProperty(ref businessName, value);
        }
        public string? CompanyName
        {
            get => companyName;
            set => SetProperty(ref companyName, value);
        }
        public byte[]? CompanyLogo
        {
            get => companyLogo;
            set => SetProperty(ref companyLogo, value);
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
        public string? MersisNumber
        {
            get => mersisNumber;
            set => SetProperty(ref mersisNumber, value);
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
        public string? Address
        {
            get => address;
            set => SetProperty(ref address, value);
        }
        /// <summary>
        /// CompanyId is nullable and has no rule, so a record can be saved without a company link.
        /// </summary>
        public int? CompanyId
        {
            get => companyId;
            set => SetProperty(ref companyId, value);
        }
        /// <summary>
        /// ApplicationDate is nullable and unvalidated, so it may stay unset.
        /// </summary>
        public DateTime? ApplicationDate
        {
            get => applicationDate;
            set => SetProperty(ref applicationDate, value);
        }
    }
}
