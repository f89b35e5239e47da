/*
 * Offers the two print method codes as a localized list. The getter builds the list through Load
 * on first read. A culture change rebuilds it in place, so the display names follow the current
 * culture while the codes stay fixed. Load also stores the list in VariablesCache under the
 * property name.
 */
using System;
using System.Collections.Generic;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common
{
    public class InstallmentPromissoryNotePrintMethodManager : IManagerLoader
    {
        public const string SequentialPromissoryNote = "SequentialPromissoryNote";
        public const string SinglePromissoryNote = "SinglePromissoryNote";

        /// <summary>
        /// Each read of L or CultureManager asks HostManager for the service again.
        /// </summary>
        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        private List<CodeDisplayName<string>> installmentPromissoryNotePrintMethods;
        public List<CodeDisplayName<string>> InstallmentPromissoryNotePrintMethods
        {
            get
            {
                if (installmentPromissoryNotePrintMethods == null)
                    Load();
                return installmentPromissoryNotePrintMethods;
            }
            set { installmentPromissoryNotePrintMethods = value; }
        }

        public InstallmentPromissoryNotePrintMethodManager()
        {
            // Resolving CultureManager here means the host's culture service must be available
            // before the manager is constructed.
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            if (installmentPromissoryNotePrintMethods == null)
                installmentPromissoryNotePrintMethods = new List<CodeDisplayName<string>>();
            // Clearing instead of allocating a new list keeps every reference already handed out,
            // including the cached one, pointing at the refreshed entries.
            installmentPromissoryNotePrintMethods.Clear();
            installmentPromissoryNotePrintMethods.Add(new CodeDisplayName<string>(SequentialPromissoryNote,
                L["InstallmentPromissoryNotePrintMethod_Sequential"], true));
            installmentPromissoryNotePrintMethods.Add(new CodeDisplayName<string>(SinglePromissoryNote,
                L["InstallmentPromissoryNotePrintMethod_Single"], true));
            VariablesCache.Instance.Set("InstallmentPromissoryNotePrintMethods", installmentPromissoryNotePrintMethods);
        }
    }
}
