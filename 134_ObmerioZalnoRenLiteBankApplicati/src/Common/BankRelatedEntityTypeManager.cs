/*
 * Keeps a localized list of four related-entity options, each a fixed code paired with a
 * translated display name, and publishes that list to VariablesCache. The list is built lazily on
 * first read of BankRelatedEntityTypes and rebuilt whenever CultureManager raises Changed. IsValid
 * checks a code against the list case-insensitively.
 */
using Obmerio.Core.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Common
{
    public class BankRelatedEntityTypeManager : IManagerLoader
    {
        private List<BankOptionItem> bankRelatedEntityTypes;
        /// <summary>
        /// Resolved from HostManager on every access. By contrast, L below is resolved once, when
        /// the instance is created.
        /// </summary>
        ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();
        public List<BankOptionItem> BankRelatedEntityTypes
        {
            get
            {
                if (bankRelatedEntityTypes == null)
                {
                    Load();
                }
                return this.bankRelatedEntityTypes;
            }
            set
            {
                bankRelatedEntityTypes = value;
            }
        }
        ITranslationSource L = HostManager.GetRequiredService<ITranslationSource>();
       public BankRelatedEntityTypeManager()
        {
            // Subscribing in the constructor means every instance reloads its list on each culture
            // change.
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object? sender, EventArgs e)
        {
            Load();
        }
        /// <summary>
        /// Reuses the existing list instance: it clears it and refills it. Anyone holding the list,
        /// including the VariablesCache entry, therefore sees the new display names. A list
        /// assigned through the setter is the one cleared.
        /// </summary>
        public void Load()
        {
            if (bankRelatedEntityTypes == null)
            {
                bankRelatedEntityTypes = new List<BankOptionItem>();
            }
            bankRelatedEntityTypes.Clear();

            bankRelatedEntityTypes.Add(new() { DisplayName = L["BankRelatedEntityType_BankTransaction"], Code = "BankTransactionEntity" });
            bankRelatedEntityTypes.Add(new() { DisplayName = L["BankRelatedEntityType_BankTransfer"], Code = "BankTransferEntity" });
            bankRelatedEntityTypes.Add(new() { DisplayName = L["BankRelatedEntityType_CustomerTransaction"], Code = "CustomerTransactionEntity" });
            bankRelatedEntityTypes.Add(new() { DisplayName = L["BankRelatedEntityType_CaseTransaction"], Code = "CaseTransactionEntity" });

            VariablesCache.Instance.Set("BankRelatedEntityTypes", bankRelatedEntityTypes);
        }
        /// <summary>
        /// Reading BankRelatedEntityTypes triggers a load if needed. For example,
        /// "customertransactionentity" matches "CustomerTransactionEntity", and null or "" returns
        /// false.
        /// </summary>
        public bool IsValid(string? code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            return BankRelatedEntityTypes.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
