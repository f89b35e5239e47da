/*
 * Carries the fields for updating a bank, matching CreateBankInput in members, defaults and
 * trimming. Calling InitializeAsync builds a FluentValidation validator that requires Code, Name
 * and BankStatu to be non-empty.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Banks
{
    public class UpdateBankInput : ValidatableDto<Guid>
    {
        /// <summary>
        /// The base initialization completes before messages are read from L. Repeated calls
        /// replace ValidatorService.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // Null, "" and whitespace-only values fail NotEmpty. The message is string.Format of
            // L["FieldCantBeNullOrEmpty"] with the field's L entry.
            InlineValidator<UpdateBankInput> inlineValidator = new()
            {
                v => v.RuleFor(x => x.Code).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"])),
                v => v.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"])),
                v => v.RuleFor(x => x.BankStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BankStatu"])),
            };

            ValidatorService = new ValidatorService<UpdateBankInput>(inlineValidator, this);
        }

        private string code;
        public string Code
        {
            get { return code; }
            // Trimming runs before SetProperty, so a blank code becomes "" and fails validation.
            set { SetProperty(ref code, value?.Trim()); }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set { SetProperty(ref name, value?.Trim()); }
        }

        private string description;
        public string Description
        {
            get { return description; }
            set { SetProperty(ref description, value); }
        }

        /// <summary>
        /// The default "Active" is not trimmed, and whitespace-only text still fails the rule.
        /// </summary>
        private string bankStatu = "Active";
        public string BankStatu
        {
            get { return bankStatu; }
            set { SetProperty(ref bankStatu, value); }
        }

        private DateTime? createdDate;
        public DateTime? CreatedDate
        {
            get { return createdDate; }
            set { SetProperty(ref createdDate, value); }
        }

        private DateTime? updatedDate;
        public DateTime? UpdatedDate
        {
            get { return updatedDate; }
            set { SetProperty(ref updatedDate, value); }
        }
    }
}
