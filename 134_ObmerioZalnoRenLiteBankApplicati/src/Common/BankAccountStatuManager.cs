/*
 * Builds localized option lists for bank-account status, with the codes Draft, Active and Passive,
 * and a filter list that puts an "All" entry with an empty code ahead of those statuses. Both
 * lists are built lazily on first read. Load rebuilds them whenever the culture manager raises
 * Changed and stores both in VariablesCache under fixed keys. IsValid checks a code against the
 * status list, ignoring case.
 */
using Obmerio.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Common
{
    public class BankAccountStatuManager : IManagerLoader
    {
        private List<CodeDisplayName<string>> bankAccountStatu;
        private List<CodeDisplayName<string>> bankAccountStatuFilters;

        /// <summary>
        /// Resolved through HostManager on every access, so each Load uses whatever translation
        /// source is registered at that moment.
        /// </summary>
        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<CodeDisplayName<string>> BankAccountStatu
        {
            // A null field triggers Load, which fills both lists at once; setting the property to
            // null forces a rebuild on the next read.
            get { if (bankAccountStatu == null) Load(); return bankAccountStatu; }
            set => bankAccountStatu = value;
        }

        public List<CodeDisplayName<string>> BankAccountStatuFilters
        {
            get { if (bankAccountStatuFilters == null) Load(); return bankAccountStatuFilters; }
            set => bankAccountStatuFilters = value;
        }

        public BankAccountStatuManager()
        {
            // Every culture change reruns Load, so the display names follow the new culture.
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e) => Load();

        public void Load()
        {
            if (bankAccountStatu == null) bankAccountStatu = new List<CodeDisplayName<string>>();
            // The list is cleared and refilled in place rather than replaced, so callers already
            // holding this list see the retranslated names.
            bankAccountStatu.Clear();
            bankAccountStatu.Add(new CodeDisplayName<string>("Draft", L["BankAccountStatu_Draft"], true));
            bankAccountStatu.Add(new CodeDisplayName<string>("Active", L["BankAccountStatu_Active"], true));
            bankAccountStatu.Add(new CodeDisplayName<string>("Passive", L["BankAccountStatu_Passive"], true));

            if (bankAccountStatuFilters == null) bankAccountStatuFilters = new List<CodeDisplayName<string>>();
            bankAccountStatuFilters.Clear();
            // The empty code stands for "no filter". It never passes IsValid, because it is absent
            // from the status list and is rejected as whitespace first.
            bankAccountStatuFilters.Add(new CodeDisplayName<string>("", L["All"], true));
            // The filter list holds the same item objects as the status list, not copies.
            bankAccountStatuFilters.AddRange(bankAccountStatu);

            VariablesCache.Instance.Set("BankAccountStatu", bankAccountStatu);
            VariablesCache.Instance.Set("BankAccountStatuFilters", bankAccountStatuFilters);
        }

        public bool IsValid(string code)
        {
            if (string.IsNullOrWhiteSpace(code)) return false;
            // Matching ignores case: "active" matches "Active", while "Closed" returns false.
            return BankAccountStatu.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
