/*
 * Contact data object built on ValidatableDto<Guid>, carrying an integer InternalId and seven text
 * fields whose setters all pass through the base SetProperty. InitializeAsync first awaits the
 * base initialization, then builds a FluentValidation rule set that requires FullName and Phone
 * and hands it, together with this instance, to a new ValidatorService. The validation messages
 * are plain strings composed at that moment.
 */
using Obmerio.Core.Dtos;
using FluentValidation;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Contact.Application.Contracts.Contacts
{
    public class ContactDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// Plain auto-property: unlike the text fields, assigning it does not go through
        /// SetProperty.
        /// </summary>
        public int InternalId { get; set; }

        #region FullName
        private String fullName;
        public String FullName
        {
            get { return fullName; }
            set { SetProperty(ref fullName, value); }
        }
        #endregion


        #region CompanyName
        private String companyName;
        public String CompanyName
        {
            get { return companyName; }
            set { SetProperty(ref companyName, value); }
        }
        #endregion


        #region Phone
        private String phone;
        public String Phone
        {
            get { return phone; }
            set { SetProperty(ref phone, value); }
        }
        #endregion


        #region Mobile
        private String mobile;
        public String Mobile
        {
            get { return mobile; }
            set { SetProperty(ref mobile, value); }
        }
        #endregion


        #region EmailAddress
        private String emailAddress;
        public String EmailAddress
        {
            get { return emailAddress; }
            set { SetProperty(ref emailAddress, value); }
        }
        #endregion


        #region WebAddress
        private String webAddress;
        public String WebAddress
        {
            get { return webAddress; }
            set { SetProperty(ref webAddress, value); }
        }
        #endregion


        #region Remark
        private String remark;
        public String Remark
        {
            get { return remark; }
            set { SetProperty(ref remark, value); }
        }
        #endregion

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // A fresh validator is built on every call, and the assignment at the end replaces any
            // earlier ValidatorService.
            var contentValidator = new InlineValidator<ContactDto>();

            // NotEmpty rejects null, empty and whitespace-only strings, so a FullName of "  "
            // fails. The message is formatted once here, so it keeps the lookups made during this
            // call.
            contentValidator.RuleFor(x => x.FullName).NotEmpty().WithMessage(String.Format(L["FieldCantBeNullOrEmpty"], L["FullName"]));
            // Only FullName and Phone carry rules, so CompanyName, Mobile, EmailAddress,
            // WebAddress and Remark pass with any value, including null.
            contentValidator.RuleFor(x => x.Phone).NotEmpty().WithMessage(String.Format(L["FieldCantBeNullOrEmpty"], L["Phone"]));

            ValidatorService = new ValidatorService<ContactDto>(contentValidator, this);
        }
    }
}
