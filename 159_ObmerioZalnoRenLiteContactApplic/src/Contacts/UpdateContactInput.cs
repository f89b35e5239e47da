/*
 * Input object for updating a contact, built on ValidatableDto<Guid>, with the same seven text
 * fields as the create input, each routed through the base SetProperty. InitializeAsync awaits the
 * base initialization and then installs a FluentValidation rule set, wrapped in a ValidatorService
 * bound to this instance. The rule set demands a non-empty FullName and Phone.
 */
using Obmerio.Core.Dtos;
using FluentValidation;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Contact.Application.Contracts.Contacts
{
    public class UpdateContactInput : ValidatableDto<Guid>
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

            // A new validator is created per call, and the last line replaces whatever
            // ValidatorService was set before.
            var contentValidator = new InlineValidator<UpdateContactInput>();

            // NotEmpty fails for null, empty or whitespace-only text, so a FullName of "" is
            // rejected. The message is a fixed string composed now and is not recomputed later.
            contentValidator.RuleFor(x => x.FullName).NotEmpty().WithMessage(String.Format(L["FieldCantBeNullOrEmpty"], L["FullName"]));
            // No rules exist for CompanyName, Mobile, EmailAddress, WebAddress or Remark, so any
            // value passes for them.
            contentValidator.RuleFor(x => x.Phone).NotEmpty().WithMessage(String.Format(L["FieldCantBeNullOrEmpty"], L["Phone"]));

            ValidatorService = new ValidatorService<UpdateContactInput>(contentValidator, this);
        }
    }
}
