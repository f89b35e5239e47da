/*
 * Keeps two localized lists of bank statuses, Draft, Active and Passive, and publishes both to
 * VariablesCache. BankStatuFilters is the same three entries preceded by an "All" entry with an
 * empty code. Reading either property while its field is null runs Load, which rebuilds both
 * lists. CultureManager.Changed also triggers a rebuild. IsValid checks a code against BankStatu
 * only.
 */
using Obmerio.Core.Common;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Common
{
    public class BankStatuManager : IManagerLoader
    {
        private List<CodeDisplayName<string>> bankStatu;
        private List<CodeDisplayName<string>> bankStatuFilters;
        /// <summary>
        /// Both L and CultureManager are resolved from HostManager on each access.
        /// </summary>
        ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();
        public List<CodeDisplayName<string>> BankStatu
        {
            get
            {
                if (bankStatu == null)
                {
                    Load();
                }
                return this.bankStatu;
            }
            set
            {
                bankStatu = value;
            }
        }
        public List<CodeDisplayName<string>> BankStatuFilters
        {
            get
            {
                if (bankStatuFilters == null)
                {
                    Load();
                }
                return this.bankStatuFilters;
            }
            set
            {
                bankStatuFilters = value;
            }
        }
        /// <summary>
        /// Every instance subscribes, so each one reloads its lists when the culture changes.
        /// </summary>
        public BankStatuManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object? sender, System.EventArgs e)
        {
            Load();
        }
        /// <summary>
        /// Clears and refills the existing lists rather than replacing them, so references already
        /// handed out keep pointing at current data.
        /// </summary>
        public void Load()
        {
            if (bankStatu == null)
            {
                bankStatu = new List<CodeDisplayName<string>>();
            }
            bankStatu.Clear();
            bankStatu.Add(new("Draft", L["BankStatu_Draft"]));
            bankStatu.Add(new("Active", L["BankStatu_Active"]));
            bankStatu.Add(new("Passive", L["BankStatu_Passive"]));

            if (bankStatuFilters == null)
            {
                bankStatuFilters = new List<CodeDisplayName<string>>();
            }
            bankStatuFilters.Clear();
            // The empty-code "All" entry exists only in the filter list. This gives four filter
            // entries against three statuses.
            bankStatuFilters.Add(new("", L["All"]));
            // Adds the same item objects that are in bankStatu, not copies, so it must run after
            // bankStatu is filled.
            bankStatuFilters.AddRange(bankStatu);

            VariablesCache.Instance.Set("BankStatu", bankStatu);
            VariablesCache.Instance.Set("BankStatuFilters", bankStatuFilters);
        }
        public bool IsValid(string? code)
        {
            // Whitespace-only input is rejected here. Because the filter list is never consulted,
            // the "All" entry's empty code is also never valid.
            if (string.IsNullOrWhiteSpace(code))
            {
                return false;
            }
            return BankStatu.Any(w => w.Code.Equals(code, System.StringComparison.OrdinalIgnoreCase));
        }
    }
}
