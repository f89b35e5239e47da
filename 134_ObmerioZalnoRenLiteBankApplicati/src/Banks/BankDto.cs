/*
 * Holds a bank's code, name, description, status and timestamps. InitializeAsync attaches a
 * FluentValidation validator that requires Code, Name and BankStatu to be non-empty. Code and Name
 * are trimmed before SetProperty receives them.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Banks
{
    public class BankDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// InternalId is a plain auto-property that bypasses SetProperty.
        /// </summary>
        public int InternalId { get; set; }

        /// <summary>
        /// Base initialization is awaited before messages are formatted from L, and every call
        /// installs a new ValidatorService.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // NotEmpty rejects null, "" and whitespace-only strings. Description and the dates are
            // not checked.
            InlineValidator<BankDto> inlineValidator = new()
            {
                v => v.RuleFor(x => x.Code).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"])),
                v => v.RuleFor(x => x.Name).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"])),
                v => v.RuleFor(x => x.BankStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BankStatu"])),
            };

            ValidatorService = new ValidatorService<BankDto>(inlineValidator, this);
        }

        private string code;
        public string Code
        {
            get { return code; }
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
        /// Defaults to "Active" and is stored untrimmed, although a whitespace-only value still
        /// fails NotEmpty.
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
