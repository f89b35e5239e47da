/*
 * Holds a contact's fields and checks them with a FluentValidation rule set. InitializeAsync
 * builds the rules and attaches them through ValidatorService, so they apply only once that call
 * has run.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Contact.Application.Contracts.Dtos
{
    /// <summary>
    /// Contact form of the add/edit dialog; same fields and rules as CreateContactInput.
    /// </summary>
    public class AddOrEditContactDto : ValidatableDto<Guid>
    {
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            // A new InlineValidator and ValidatorService are made on each call, so calling again
            // replaces the rules rather than adding to them.
            var validator = new InlineValidator<AddOrEditContactDto>();

            // Only FullName and Phone are required. NotEmpty fails on null, empty and
            // whitespace-only strings such as "  ". The message puts L["FullName"] into the {0}
            // placeholder of L["FieldCantBeNullOrEmpty"].
            validator.RuleFor(x => x.FullName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["FullName"]));
            validator.RuleFor(x => x.Phone).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Phone"]));

            this.ValidatorService = new ValidatorService<AddOrEditContactDto>(validator, this);
        }

        private string fullName;
        public string FullName { get => fullName; set => SetProperty(ref fullName, value); }

        private string companyName;
        public string CompanyName { get => companyName; set => SetProperty(ref companyName, value); }

        private string phone;
        public string Phone { get => phone; set => SetProperty(ref phone, value); }

        private string mobile;
        public string Mobile { get => mobile; set => SetProperty(ref mobile, value); }

        private string emailAddress;
        public string EmailAddress { get => emailAddress; set => SetProperty(ref emailAddress, value); }

        private string webAddress;
        public string WebAddress { get => webAddress; set => SetProperty(ref webAddress, value); }

        private string remark;
        public string Remark { get => remark; set => SetProperty(ref remark, value); }
    }
}
