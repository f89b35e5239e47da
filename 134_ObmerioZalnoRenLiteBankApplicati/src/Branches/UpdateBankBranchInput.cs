/*
 * Carries the branch fields used for an update, with the same validation rules as BankBranchDto
 * and no InternalId. After awaiting the base initialization, InitializeAsync builds an inline
 * FluentValidation validator and assigns it, bound to this instance, to ValidatorService. Setters
 * store values through SetProperty, and Code, Name, SwiftCode and Phone are trimmed first, so
 * whitespace-only input counts as empty.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Branches
{
    public class UpdateBankBranchInput : ValidatableDto<Guid>
    {
        /// <summary>
        /// The base initialization is awaited before the rules are built. The localized messages
        /// are fixed as strings at that point.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<UpdateBankBranchInput> validator = new();

            // Only a null BankId is rejected. An all-zero Guid satisfies NotNull.
            validator.RuleFor(x => x.BankId)
                .NotNull()
                .WithMessage(L["BankBranch_BankRequired"]);
            // NotEmpty on the trimmed Code and Name rejects null and "". Its message inserts the
            // localized field label into the FieldCantBeNullOrEmpty pattern.
            validator.RuleFor(x => x.Code)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));
            validator.RuleFor(x => x.Name)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));
            // The default "Active" satisfies this rule, so it only fails when a caller blanks the
            // status.
            validator.RuleFor(x => x.BankBranchStatu)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BankBranchStatu"]));

            // ValidatorService receives the validator and this instance. Without this assignment
            // the rules built above are never stored.
            ValidatorService = new ValidatorService<UpdateBankBranchInput>(validator, this);
        }

        private Guid? bankId;
        public Guid? BankId
        {
            get { return bankId; }
            set
            {
                SetProperty(ref bankId, value);
            }
        }

        private string? code;
        public string? Code
        {
            get { return code; }
            set
            {
                // " X " is stored as "X". Null passes through the ?. operator and is stored as
                // null.
                SetProperty(ref code, value?.Trim());
            }
        }

        private string? name;
        public string? Name
        {
            get { return name; }
            set
            {
                SetProperty(ref name, value?.Trim());
            }
        }

        private string? swiftCode;
        public string? SwiftCode
        {
            get { return swiftCode; }
            set
            {
                SetProperty(ref swiftCode, value?.Trim());
            }
        }

        private string? phone;
        public string? Phone
        {
            get { return phone; }
            set
            {
                SetProperty(ref phone, value?.Trim());
            }
        }

        private string? address;
        public string Address
        {
            get { return address; }
            set
            {
                // Address and Description are stored untrimmed.
                SetProperty(ref address, value);
            }
        }

        private string? description;
        public string? Description
        {
            get { return description; }
            set
            {
                SetProperty(ref description, value);
            }
        }

        /// <summary>
        /// Defaults to "Active", which is a code in BankStatuManager's list.
        /// </summary>
        private string? bankBranchStatu = "Active";
        public string? BankBranchStatu
        {
            get { return bankBranchStatu; }
            set
            {
                SetProperty(ref bankBranchStatu, value);
            }
        }

        /// <summary>
        /// CreatedDate and UpdatedDate carry no rule and can remain null.
        /// </summary>
        private DateTime? createdDate;
        public DateTime? CreatedDate
        {
            get { return createdDate; }
            set
            {
                SetProperty(ref createdDate, value);
            }
        }

        private DateTime? updatedDate;
        public DateTime? UpdatedDate
        {
            get { return updatedDate; }
            set
            {
                SetProperty(ref updatedDate, value);
            }
        }
    }
}
