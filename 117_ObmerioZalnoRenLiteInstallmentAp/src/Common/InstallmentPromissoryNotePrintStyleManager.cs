/*
 * Maps the two print style codes to translated names in a list. The list is built on first read,
 * rebuilt in place when the culture changes, and stored in VariablesCache after each build. Only
 * the display text depends on culture; the codes are the class constants.
 */
using System;
using System.Collections.Generic;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common
{
    public class InstallmentPromissoryNotePrintStyleManager : IManagerLoader
    {
        public const string FreeForm = "FreeForm";
        public const string PrePrinted = "PrePrinted";

        /// <summary>
        /// Both services are looked up from HostManager at every access rather than stored.
        /// </summary>
        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        private List<CodeDisplayName<string>> installmentPromissoryNotePrintStyles;
        public List<CodeDisplayName<string>> InstallmentPromissoryNotePrintStyles
        {
            get
            {
                if (installmentPromissoryNotePrintStyles == null)
                    Load();
                return installmentPromissoryNotePrintStyles;
            }
            set { installmentPromissoryNotePrintStyles = value; }
        }

        public InstallmentPromissoryNotePrintStyleManager()
        {
            // The constructor subscribes every instance, so each instance reloads its list on
            // every culture change.
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            if (installmentPromissoryNotePrintStyles == null)
                installmentPromissoryNotePrintStyles = new List<CodeDisplayName<string>>();
            installmentPromissoryNotePrintStyles.Clear();
            // Entries are added PrePrinted first and FreeForm second, the reverse of the constant
            // declarations, so index 0 is PrePrinted.
            installmentPromissoryNotePrintStyles.Add(new CodeDisplayName<string>(PrePrinted,
                L["InstallmentPromissoryNotePrintStyle_PrePrinted"], true));
            installmentPromissoryNotePrintStyles.Add(new CodeDisplayName<string>(FreeForm,
                L["InstallmentPromissoryNotePrintStyle_FreeForm"], true));
            VariablesCache.Instance.Set("InstallmentPromissoryNotePrintStyles", installmentPromissoryNotePrintStyles);
        }
    }
}
