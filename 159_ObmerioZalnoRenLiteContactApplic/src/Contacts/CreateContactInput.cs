/*
 * Input object for creating a contact, built on ValidatableDto<Guid>, with seven text fields whose
 * setters all pass through the base SetProperty. InitializeAsync awaits the base initialization
 * and then attaches a FluentValidation rule set that requires FullName and Phone, wrapped in a
 * ValidatorService bound to this instance. Its fields and rules match the contact data object, but
 * it has no InternalId.
 */
using Obmerio.Core.Dtos;
using FluentValidation;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Contact.Application.Contracts.Contacts
{
    public class CreateContactInput : ValidatableDto<Guid>
    {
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

            // Each call creates a new validator, and the final assignment overwrites any previous
            // ValidatorService.
            var contentValidator = new InlineValidator<CreateContactInput>();

            // A null, empty or whitespace-only FullName fails NotEmpty. The message string is
            // built at this call from the two lookups, with the second passed as the format
            // argument.
            contentValidator.RuleFor(x => x.FullName).NotEmpty().WithMessage(String.Format(L["FieldCantBeNullOrEmpty"], L["FullName"]));
            // Phone is the only other required field. Mobile, EmailAddress, WebAddress, Remark and
            // CompanyName accept anything, including null.
            contentValidator.RuleFor(x => x.Phone).NotEmpty().WithMessage(String.Format(L["FieldCantBeNullOrEmpty"], L["Phone"]));

            ValidatorService = new ValidatorService<CreateContactInput>(contentValidator, this);
        }
    }
}
