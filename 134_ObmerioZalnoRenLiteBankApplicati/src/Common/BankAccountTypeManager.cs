/*
 * Supplies the localized list of bank-account type options: DemandDeposit, TimeDeposit, Credit,
 * PosBlocked and Other. It follows the same lazy-load, rebuild-on-culture-change and
 * VariablesCache pattern as the other option managers. IsValid confirms that a code is one of
 * these five, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Common
{
    public class BankAccountTypeManager : IManagerLoader
    {
        private List<BankOptionItem> bankAccountTypes;
        /// <summary>
        /// A field initializer, so the translation source is resolved once per instance. Display
        /// strings are still looked up again on each Load.
        /// </summary>
        private ITranslationSource L = HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<BankOptionItem> BankAccountTypes
        {
            get { if (bankAccountTypes == null) Load(); return bankAccountTypes; }
            set => bankAccountTypes = value;
        }

        public BankAccountTypeManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e) => Load();

        public void Load()
        {
            if (bankAccountTypes == null) bankAccountTypes = new List<BankOptionItem>();
            // Clearing in place keeps existing references to this list valid after a culture
            // change.
            bankAccountTypes.Clear();
            bankAccountTypes.Add(new BankOptionItem { DisplayName = L["BankAccountType_DemandDeposit"], Code = "DemandDeposit" });
            bankAccountTypes.Add(new BankOptionItem { DisplayName = L["BankAccountType_TimeDeposit"], Code = "TimeDeposit" });
            bankAccountTypes.Add(new BankOptionItem { DisplayName = L["BankAccountType_Credit"], Code = "Credit" });
            bankAccountTypes.Add(new BankOptionItem { DisplayName = L["BankAccountType_PosBlocked"], Code = "PosBlocked" });
            bankAccountTypes.Add(new BankOptionItem { DisplayName = L["BankAccountType_Other"], Code = "Other" });
            // Other code can read the list from VariablesCache under this key.
            VariablesCache.Instance.Set("BankAccountTypes", bankAccountTypes);
        }

        public bool IsValid(string code)
        {
            // Only null and "" are rejected up front. A whitespace code such as " " reaches the
            // lookup, matches no code and returns false.
            if (string.IsNullOrEmpty(code)) return false;
            return BankAccountTypes.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
