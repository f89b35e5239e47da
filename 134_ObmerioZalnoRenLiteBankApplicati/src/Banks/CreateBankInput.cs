/*
 * Carries the fields for creating a bank and validates them with FluentValidation once
 * InitializeAsync has run. The validator requires Code, Name and BankStatu. Setters route values
 * through SetProperty, trimming Code and Name first.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Banks
{
    public class CreateBankInput : ValidatableDto<Guid>
    {
        /// <summary>
        /// Awaits the base initialization, then reads L to build messages and assigns a new
        /// ValidatorService.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // Each message formats L["FieldCantBeNullOrEmpty"] with the field's L entry, and
            // NotEmpty treats whitespace-only text as empty.
            InlineValidator<CreateBankInput> inlineValidator = new()
            {
                v => v.RuleFor(x => x.Code).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"])),
                v => v.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"])),
                v => v.RuleFor(x => x.BankStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BankStatu"])),
            };

            ValidatorService = new ValidatorService<CreateBankInput>(inlineValidator, this);
        }

        private string code;
        public string Code
        {
            get { return code; }
            // A code of "  " is trimmed to "" and then fails the Code rule.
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
        /// Starts as "Active", so the status rule passes unless the value is cleared.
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
