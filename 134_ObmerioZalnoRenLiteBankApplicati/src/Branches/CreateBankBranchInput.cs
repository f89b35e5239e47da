/*
 * Carries the same branch fields and validation rules as BankBranchDto, but without InternalId.
 * InitializeAsync first awaits the base initialization, then builds an inline FluentValidation
 * validator and stores it in ValidatorService. Every property setter stores through SetProperty,
 * and Code, Name, SwiftCode and Phone are trimmed first, so the NotEmpty rules judge the trimmed
 * text.
 */
using FluentValidation;
using Obmerio.Core.Dtos;
using System;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Branches
{
    public class CreateBankBranchInput : ValidatableDto<Guid>
    {
        /// <summary>
        /// The rules exist only after this method runs. Messages are resolved through L at build
        /// time, so they use the culture active at that moment.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            InlineValidator<CreateBankBranchInput> validator = new();

            // A null BankId fails with the BankBranch_BankRequired message. Guid.Empty is not null
            // and passes.
            validator.RuleFor(x => x.BankId)
                .NotNull()
                .WithMessage(L["BankBranch_BankRequired"]);
            // Code and Name must be non-empty after trimming. For example, "  " becomes "" in the
            // setter and is rejected here.
            validator.RuleFor(x => x.Code)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Code"]));
            validator.RuleFor(x => x.Name)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["Name"]));
            // Passes by default because the field starts as "Active". It fails only when the
            // status is cleared to null or blank.
            validator.RuleFor(x => x.BankBranchStatu)
                .NotEmpty()
                .WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BankBranchStatu"]));

            // Binds the validator and this instance into ValidatorService, which is where the
            // rules above are kept.
            ValidatorService = new ValidatorService<CreateBankBranchInput>(validator, this);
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
                // Trimming before SetProperty means leading and trailing spaces are never stored.
                // A null value stays null.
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
                // Unlike the trimmed fields, Address and Description keep any surrounding
                // whitespace.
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
        /// Starts as "Active", a code that BankStatuManager.IsValid accepts.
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
        /// The date fields are not validated here.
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
