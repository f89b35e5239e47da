/*
 * Supplies the localized bank reconciliation status options: Reconciled, Unmatched and
 * ManuallyMatched. The list is built lazily, rebuilt in place when the culture manager raises
 * Changed, and stored in VariablesCache. IsValid reports whether a code is one of the three,
 * ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Bank.Application.Contracts.Common
{
    public class BankReconciliationStatusManager : IManagerLoader
    {
        private List<BankOptionItem> bankReconciliationStatuses;
        /// <summary>
        /// Resolved once when the instance is created; the translated strings are fetched again on
        /// every Load.
        /// </summary>
        private ITranslationSource L = HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<BankOptionItem> BankReconciliationStatuses
        {
            // A null backing field triggers Load, so assigning null through the setter makes the
            // next read rebuild the list.
            get { if (bankReconciliationStatuses == null) Load(); return bankReconciliationStatuses; }
            set => bankReconciliationStatuses = value;
        }

        public BankReconciliationStatusManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e) => Load();

        public void Load()
        {
            if (bankReconciliationStatuses == null) bankReconciliationStatuses = new List<BankOptionItem>();
            // Clearing in place keeps references already handed out valid, with refreshed display
            // names.
            bankReconciliationStatuses.Clear();
            bankReconciliationStatuses.Add(new BankOptionItem { DisplayName = L["BankReconciliationStatus_Reconciled"], Code = "Reconciled" });
            bankReconciliationStatuses.Add(new BankOptionItem { DisplayName = L["BankReconciliationStatus_Unmatched"], Code = "Unmatched" });
            bankReconciliationStatuses.Add(new BankOptionItem { DisplayName = L["BankReconciliationStatus_ManuallyMatched"], Code = "ManuallyMatched" });
            VariablesCache.Instance.Set("BankReconciliationStatuses", bankReconciliationStatuses);
        }

        public bool IsValid(string code)
        {
            // A whitespace-only code is not caught here, but it matches no code and yields false.
            if (string.IsNullOrEmpty(code)) return false;
            return BankReconciliationStatuses.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
