/*
 * Provides a fixed two-entry list of codes, "m" and "z", each shown as its own code. The list is
 * built on first read and stored in VariablesCache by Load. It uses no translation, so it does not
 * change with culture.
 */
using System.Collections.Generic;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common
{
    public class InstallmentPromissoryNoteAcceptanceSuffixManager : IManagerLoader
    {
        public const string M = "m";
        public const string Z = "z";

        private List<CodeDisplayName<string>> installmentPromissoryNoteAcceptanceSuffixTypes;
        public List<CodeDisplayName<string>> InstallmentPromissoryNoteAcceptanceSuffixTypes
        {
            get
            {
                if (installmentPromissoryNoteAcceptanceSuffixTypes == null)
                    Load();
                return installmentPromissoryNoteAcceptanceSuffixTypes;
            }
            set { installmentPromissoryNoteAcceptanceSuffixTypes = value; }
        }

        public void Load()
        {
            if (installmentPromissoryNoteAcceptanceSuffixTypes == null)
                installmentPromissoryNoteAcceptanceSuffixTypes = new List<CodeDisplayName<string>>();
            installmentPromissoryNoteAcceptanceSuffixTypes.Clear();
            // These literals equal M and Z, so the list codes and the constants have to be changed
            // together.
            installmentPromissoryNoteAcceptanceSuffixTypes.Add(new CodeDisplayName<string>("m", "m", true));
            installmentPromissoryNoteAcceptanceSuffixTypes.Add(new CodeDisplayName<string>("z", "z", true));

            VariablesCache.Instance.Set("InstallmentPromissoryNoteAcceptanceSuffixTypes", installmentPromissoryNoteAcceptanceSuffixTypes);
        }
    }
}
