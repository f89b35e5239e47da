/*
 * Holds one bank account's editable fields and checks them with a FluentValidation rule set. Each
 * property setter passes its value to SetProperty, and most text fields are trimmed first.
 * InitializeAsync builds the validator, which requires AccountName, CurrencyType and
 * BankAccountStatu to be non-empty. ValidatorService is assigned only when InitializeAsync runs,
 * so an instance carries just the inherited value until that call completes.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Accounts
{
    public class BankAccountDto : ValidatableDto<Guid>
    {
        /// <summary>
        /// InternalId is a plain auto-property, so unlike every other member here it is not routed
        /// through SetProperty when assigned.
        /// </summary>
        public int InternalId { get; set; }

        /// <summary>
        /// Awaits the base initialization to completion before reading L and building the rules.
        /// Each call assigns a fresh ValidatorService, so calling it again replaces the earlier
        /// validator.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // FluentValidation's NotEmpty rejects null, empty and whitespace-only strings. Each
            // message passes L's entry for the field as argument {0} of string.Format over
            // L["FieldCantBeNullOrEmpty"]. The other fields, such as IBAN or the amounts, have no
            // rule here.
            InlineValidator<BankAccountDto> inlineValidator = new()
            {
                v => v.RuleFor(x => x.AccountName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["AccountName"])),
                v => v.RuleFor(x => x.CurrencyType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CurrencyType"])),
                v => v.RuleFor(x => x.BankAccountStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BankAccountStatu"])),
            };

            ValidatorService = new ValidatorService<BankAccountDto>(inlineValidator, this);
        }

        private Guid? bankId;
        public Guid? BankId
        {
            get { return bankId; }
            set { SetProperty(ref bankId, value); }
        }

        private Guid? bankBranchId;
        public Guid? BankBranchId
        {
            get { return bankBranchId; }
            set { SetProperty(ref bankBranchId, value); }
        }

        private string accountCode;
        public string AccountCode
        {
            get { return accountCode; }
            // Trim runs before SetProperty, so " ACC01 " is handed over as "ACC01". The ?.
            // operator passes a null through as null instead of throwing.
            set { SetProperty(ref accountCode, value?.Trim()); }
        }

        private string accountName;
        public string AccountName
        {
            get { return accountName; }
            // An all-space name is trimmed to "", which the AccountName rule then rejects.
            set { SetProperty(ref accountName, value?.Trim()); }
        }

        private string accountTypeCode;
        public string AccountTypeCode
        {
            get { return accountTypeCode; }
            // Unlike most text fields, AccountTypeCode goes to SetProperty untrimmed.
            set { SetProperty(ref accountTypeCode, value); }
        }

        private string currencyType;
        public string CurrencyType
        {
            get { return currencyType; }
            set { SetProperty(ref currencyType, value?.Trim()); }
        }

        private string iban;
        public string IBAN
        {
            get { return iban; }
            set { SetProperty(ref iban, value?.Trim()); }
        }

        private string accountNo;
        public string AccountNo
        {
            get { return accountNo; }
            set { SetProperty(ref accountNo, value?.Trim()); }
        }

        private string branchCode;
        public string BranchCode
        {
            get { return branchCode; }
            set { SetProperty(ref branchCode, value?.Trim()); }
        }

        private string branchName;
        public string BranchName
        {
            get { return branchName; }
            set { SetProperty(ref branchName, value?.Trim()); }
        }

        /// <summary>
        /// OpeningBalance and OpeningBalanceDate are nullable and have no rule, so both may stay
        /// unset. In this type the date starts as null rather than the current time.
        /// </summary>
        private decimal? openingBalance;
        public decimal? OpeningBalance
        {
            get { return openingBalance; }
            set { SetProperty(ref openingBalance, value); }
        }

        private DateTime? openingBalanceDate;
        public DateTime? OpeningBalanceDate
        {
            get { return openingBalanceDate; }
            set { SetProperty(ref openingBalanceDate, value); }
        }

        /// <summary>
        /// Starts as "Active", so a new instance passes the BankAccountStatu rule until the value
        /// is cleared. It is stored untrimmed, but whitespace-only input still fails NotEmpty.
        /// </summary>
        private string bankAccountStatu = "Active";
        public string BankAccountStatu
        {
            get { return bankAccountStatu; }
            set { SetProperty(ref bankAccountStatu, value); }
        }

        private string description;
        public string Description
        {
            get { return description; }
            set { SetProperty(ref description, value); }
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

        private decimal? bankInput;
        public decimal? BankInput
        {
            get { return bankInput; }
            set { SetProperty(ref bankInput, value); }
        }

        private decimal? bankOutput;
        public decimal? BankOutput
        {
            get { return bankOutput; }
            set { SetProperty(ref bankOutput, value); }
        }

        /// <summary>
        /// BankBalance is set on its own. Nothing here derives it from BankInput and BankOutput or
        /// checks it against them.
        /// </summary>
        private decimal? bankBalance;
        public decimal? BankBalance
        {
            get { return bankBalance; }
            set { SetProperty(ref bankBalance, value); }
        }
    }
}
