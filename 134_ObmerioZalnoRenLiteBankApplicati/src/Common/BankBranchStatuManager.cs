/*
 * Builds localized option lists for bank-branch status, with the codes Draft, Active and Passive,
 * and a filter list that starts with an "All" entry whose code is empty. The lists are created on
 * first read and rebuilt by Load when the culture changes. Load also stores them in VariablesCache
 * under BankBranchStatu and BankBranchStatuFilters. IsValid accepts only the three status codes,
 * in any letter case.
 */
using Obmerio.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Common
{
    public class BankBranchStatuManager : IManagerLoader
    {
        private List<CodeDisplayName<string>> bankBranchStatu;
        private List<CodeDisplayName<string>> bankBranchStatuFilters;

        /// <summary>
        /// Resolved on each access, so Load always translates through the currently registered
        /// source.
        /// </summary>
        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<CodeDisplayName<string>> BankBranchStatu
        {
            // Reading either property while its field is null runs Load, which fills both lists
            // together.
            get { if (bankBranchStatu == null) Load(); return bankBranchStatu; }
            set => bankBranchStatu = value;
        }

        public List<CodeDisplayName<string>> BankBranchStatuFilters
        {
            get { if (bankBranchStatuFilters == null) Load(); return bankBranchStatuFilters; }
            set => bankBranchStatuFilters = value;
        }

        public BankBranchStatuManager()
        {
            // Subscribing here means each culture switch refreshes both lists without a call from
            // outside.
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e) => Load();

        public void Load()
        {
            if (bankBranchStatu == null) bankBranchStatu = new List<CodeDisplayName<string>>();
            // Refilling the existing instance, rather than creating a new one, keeps lists already
            // handed out in sync with the new culture.
            bankBranchStatu.Clear();
            bankBranchStatu.Add(new CodeDisplayName<string>("Draft", L["BankBranchStatu_Draft"], true));
            bankBranchStatu.Add(new CodeDisplayName<string>("Active", L["BankBranchStatu_Active"], true));
            bankBranchStatu.Add(new CodeDisplayName<string>("Passive", L["BankBranchStatu_Passive"], true));

            if (bankBranchStatuFilters == null) bankBranchStatuFilters = new List<CodeDisplayName<string>>();
            bankBranchStatuFilters.Clear();
            // The empty code means "no filter" and is never a valid status for IsValid.
            bankBranchStatuFilters.Add(new CodeDisplayName<string>("", L["All"], true));
            // The same objects are shared with the status list, so both lists show the same
            // display names.
            bankBranchStatuFilters.AddRange(bankBranchStatu);

            VariablesCache.Instance.Set("BankBranchStatu", bankBranchStatu);
            VariablesCache.Instance.Set("BankBranchStatuFilters", bankBranchStatuFilters);
        }

        public bool IsValid(string code)
        {
            // Null, empty and whitespace codes return false before any lookup; "passive" matches
            // "Passive".
            if (string.IsNullOrWhiteSpace(code)) return false;
            return BankBranchStatu.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
