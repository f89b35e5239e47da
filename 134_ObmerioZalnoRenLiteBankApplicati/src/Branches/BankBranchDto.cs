/*
 * Holds a bank branch's editable fields plus an InternalId, and builds its own validation rules
 * when InitializeAsync runs. All properties except InternalId store their values through the base
 * SetProperty. Code, Name, SwiftCode and Phone are trimmed before they are stored, so validation
 * sees trimmed text. The rules take effect only after InitializeAsync has awaited the base
 * initialization and assigned ValidatorService.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Branches
{
    public class BankBranchDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// InternalId is a plain auto-property. It has no rule and does not go through SetProperty.
        /// </summary>
        public int InternalId { get; set; }

        /// <summary>
        /// Awaits the base initialization before building the rules. Each message string is
        /// composed through L once, when its rule is built, not each time validation runs.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<BankBranchDto> validator = new();

            // NotNull rejects only a missing BankId, so Guid.Empty still passes.
            validator.RuleFor(x => x.BankId)
                .NotNull()
                .WithMessage(L["BankBranch_BankRequired"]);
            // NotEmpty rejects null, empty and whitespace-only text. Because the setter trims, a
            // value of "  " arrives as "" and fails. The message fills the FieldCantBeNullOrEmpty
            // pattern with the localized field label.
            validator.RuleFor(x => x.Code)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));
            validator.RuleFor(x => x.Name)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));
            // The status starts as "Active", so this rule fails only if a caller sets it to null,
            // empty or whitespace.
            validator.RuleFor(x => x.BankBranchStatu)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BankBranchStatu"]));

            // Stores the built validator together with this instance in ValidatorService.
            ValidatorService = new ValidatorService<BankBranchDto>(validator, this);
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
                // Trims before storing, so " AB1 " is kept as "AB1" and null stays null.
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
        /// <summary>
        /// Address and Description are stored exactly as given, without trimming.
        /// </summary>
        public string Address
        {
            get { return address; }
            set
            {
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
        /// Defaults to "Active", which is one of the codes BankStatuManager lists.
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
        /// CreatedDate and UpdatedDate have no rule and may stay null.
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
