/*
 * Carries the fields sent when an existing bank account is changed and validates them with
 * FluentValidation. It has the same members, defaults and trimming as CreateBankAccountInput.
 * InitializeAsync has to be called to build the validator, which requires AccountName,
 * CurrencyType and BankAccountStatu to be non-empty. All setters pass values to SetProperty, with
 * most text trimmed first.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using Obmerio.Core.Dtos;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Accounts
{
    public class UpdateBankAccountInput : ValidatableDto<Guid>
    {
        /// <summary>
        /// Waits for the base initialization, then formats messages from L and assigns a new
        /// ValidatorService. Repeating the call rebuilds it.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();

            // Only these three fields are checked. NotEmpty treats null, "" and whitespace-only
            // text as missing, and each message is string.Format of L["FieldCantBeNullOrEmpty"]
            // with the field's L entry as {0}.
            InlineValidator<UpdateBankAccountInput> inlineValidator = new()
            {
                v => v.RuleFor(x => x.AccountName).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["AccountName"])),
                v => v.RuleFor(x => x.CurrencyType).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["CurrencyType"])),
                v => v.RuleFor(x => x.BankAccountStatu).NotEmpty().WithMessage(string.Format(L["FieldCantBeNullOrEmpty"], L["BankAccountStatu"])),
            };

            ValidatorService = new ValidatorService<UpdateBankAccountInput>(inlineValidator, this);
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
            set { SetProperty(ref accountCode, value?.Trim()); }
        }

        private string accountName;
        public string AccountName
        {
            get { return accountName; }
            // Trimming first means a blank name is stored as "" and caught by the AccountName
            // rule.
            set { SetProperty(ref accountName, value?.Trim()); }
        }

        private string accountTypeCode;
        public string AccountTypeCode
        {
            get { return accountTypeCode; }
            // AccountTypeCode is kept exactly as given, with no trim.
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

        /// <summary>
        /// OpeningBalance has no rule, so it may be null or negative.
        /// </summary>
        private decimal? openingBalance;
        public decimal? OpeningBalance
        {
            get { return openingBalance; }
            set { SetProperty(ref openingBalance, value); }
        }

        /// <summary>
        /// The default is the local time when this input object was built, not the account's
        /// original date. A caller sending an update must set it explicitly to keep an earlier
        /// value.
        /// </summary>
        private DateTime? openingBalanceDate = DateTime.Now;
        public DateTime? OpeningBalanceDate
        {
            get { return openingBalanceDate; }
            set { SetProperty(ref openingBalanceDate, value); }
        }

        /// <summary>
        /// The status starts as "Active" and is not trimmed, yet blank text still fails NotEmpty.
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
    }
}
