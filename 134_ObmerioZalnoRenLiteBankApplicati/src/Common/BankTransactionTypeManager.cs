/*
 * Maintains the localized list of bank transaction types, pairing seventeen fixed codes, such as
 * CashDeposit, TransferIn and OpeningBalance, with translated display names. The list is created
 * lazily on first read of BankTransactionTypes, rebuilt whenever CultureManager raises Changed,
 * and stored in VariablesCache under "BankTransactionTypes" on each build. IsValid is the only
 * check offered. It matches a code against the list without regard to case.
 */
using Obmerio.Core.Common;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Common
{
    public class BankTransactionTypeManager : IManagerLoader
    {
        private List<BankOptionItem> bankTransactionTypes;
        ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();
        /// <summary>
        /// The getter runs Load only while the field is null. After that it returns the same list
        /// object, which later reloads clear and refill.
        /// </summary>
        public List<BankOptionItem> BankTransactionTypes
        {
            get
            {
                if (bankTransactionTypes == null)
                {
                    Load();
                }
                return this.bankTransactionTypes;
            }
            set
            {
                bankTransactionTypes = value;
            }
        }
        /// <summary>
        /// Unlike CultureManager, which is fetched on each use, L is resolved once at construction.
        /// </summary>
        ITranslationSource L = HostManager.GetRequiredService<ITranslationSource>();
        /// <summary>
        /// Subscribing here means the list is rebuilt in the new language whenever the culture
        /// changes, for as long as the instance is subscribed.
        /// </summary>
        public BankTransactionTypeManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object? sender, System.EventArgs e)
        {
            Load();
        }
        /// <summary>
        /// Reuses the list instance rather than creating a new one. Code that already holds the
        /// list, and the cache entry, therefore sees the new names after a culture change.
        /// </summary>
        public void Load()
        {
            if (bankTransactionTypes == null)
            {
                bankTransactionTypes = new List<BankOptionItem>();
            }
            // Clearing first keeps a reload from appending a second set of seventeen entries.
            bankTransactionTypes.Clear();

            // Each entry's display name comes from a key that is "BankTransactionType_" followed
            // by its code. The order of these additions is the order the list exposes.
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_CurrentCollection"], Code = "CurrentCollection" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_CurrentPayment"], Code = "CurrentPayment" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_CashDeposit"], Code = "CashDeposit" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_CashWithdrawal"], Code = "CashWithdrawal" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_TransferOut"], Code = "TransferOut" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_TransferIn"], Code = "TransferIn" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_PosCollection"], Code = "PosCollection" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_PosBlockedRelease"], Code = "PosBlockedRelease" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_ValuableDocumentCollection"], Code = "ValuableDocumentCollection" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_ValuableDocumentPayment"], Code = "ValuableDocumentPayment" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_CommissionExpense"], Code = "CommissionExpense" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_InterestIncome"], Code = "InterestIncome" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_InterestExpense"], Code = "InterestExpense" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_OtherIn"], Code = "OtherIn" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_OtherOut"], Code = "OtherOut" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_OpeningBalance"], Code = "OpeningBalance" });
            bankTransactionTypes.Add(new() { DisplayName = L["BankTransactionType_Cancel"], Code = "Cancel" });

            // Publishes the list after every build, so the cache always refers to the most
            // recently filled list.
            VariablesCache.Instance.Set("BankTransactionTypes", bankTransactionTypes);
        }
        /// <summary>
        /// Null or "" returns false. Otherwise the comparison ignores case, so "cashdeposit"
        /// matches "CashDeposit", while an unknown code such as "Fee" returns false.
        /// </summary>
        public bool IsValid(string? code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            return BankTransactionTypes.Any(w => w.Code.Equals(code, System.StringComparison.OrdinalIgnoreCase));
        }
    }
}
