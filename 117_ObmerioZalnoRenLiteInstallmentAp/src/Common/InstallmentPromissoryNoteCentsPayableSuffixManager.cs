/*
 * Holds three suffix codes, "m", "z" and "miz", in a list where each entry uses its code as
 * display text. Reading the property while its field is null calls Load. Load refills the list in
 * place and stores it in VariablesCache.
 */
using System.Collections.Generic;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common
{
    public class InstallmentPromissoryNoteCentsPayableSuffixManager : IManagerLoader
    {
        public const string M = "m";
        public const string Z = "z";
        public const string Miz = "miz";

        private List<CodeDisplayName<string>> installmentPromissoryNoteCentsPayableSuffixTypes;
        public List<CodeDisplayName<string>> InstallmentPromissoryNoteCentsPayableSuffixTypes
        {
            get
            {
                if (installmentPromissoryNoteCentsPayableSuffixTypes == null)
                    Load();
                return installmentPromissoryNoteCentsPayableSuffixTypes;
            }
            set { installmentPromissoryNoteCentsPayableSuffixTypes = value; }
        }

        public void Load()
        {
            if (installmentPromissoryNoteCentsPayableSuffixTypes == null)
                installmentPromissoryNoteCentsPayableSuffixTypes = new List<CodeDisplayName<string>>();
            installmentPromissoryNoteCentsPayableSuffixTypes.Clear();
            // The first two codes are literals equal to M and Z, and only the third comes from
            // Miz. A changed constant value therefore reaches only the Miz entry.
            installmentPromissoryNoteCentsPayableSuffixTypes.Add(new CodeDisplayName<string>("m", "m", true));
            installmentPromissoryNoteCentsPayableSuffixTypes.Add(new CodeDisplayName<string>("z", "z", true));
            installmentPromissoryNoteCentsPayableSuffixTypes.Add(new CodeDisplayName<string>(Miz, Miz, true));

            VariablesCache.Instance.Set("InstallmentPromissoryNoteCentsPayableSuffixTypes", installmentPromissoryNoteCentsPayableSuffixTypes);
        }
    }
}
