/*
 * Keeps a three-entry list of suffix codes, "m", "miz" and "sine", each displayed as its own code
 * and independent of culture. The lazy getter calls Load when the field is null. Load empties and
 * refills the one list instance and stores it again in VariablesCache.
 */
using System.Collections.Generic;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common
{
    public class InstallmentPromissoryNoteOrderOfPaymentSuffixManager : IManagerLoader
    {
        public const string M = "m";
        public const string Miz = "miz";
        public const string Sine = "sine";

        private List<CodeDisplayName<string>> installmentPromissoryNoteOrderOfPaymentSuffixTypes;
        public List<CodeDisplayName<string>> InstallmentPromissoryNoteOrderOfPaymentSuffixTypes
        {
            get
            {
                if (installmentPromissoryNoteOrderOfPaymentSuffixTypes == null)
                    Load();
                return installmentPromissoryNoteOrderOfPaymentSuffixTypes;
            }
            set { installmentPromissoryNoteOrderOfPaymentSuffixTypes = value; }
        }

        public void Load()
        {
            if (installmentPromissoryNoteOrderOfPaymentSuffixTypes == null)
                installmentPromissoryNoteOrderOfPaymentSuffixTypes = new List<CodeDisplayName<string>>();
            installmentPromissoryNoteOrderOfPaymentSuffixTypes.Clear();
            // Only this entry uses a literal, which equals M; the other two come from Miz and
            // Sine. All three codes follow the constants only while M stays "m".
            installmentPromissoryNoteOrderOfPaymentSuffixTypes.Add(new CodeDisplayName<string>("m", "m", true));
            installmentPromissoryNoteOrderOfPaymentSuffixTypes.Add(new CodeDisplayName<string>(Miz, Miz, true));
            installmentPromissoryNoteOrderOfPaymentSuffixTypes.Add(new CodeDisplayName<string>(Sine, Sine, true));

            VariablesCache.Instance.Set("InstallmentPromissoryNoteOrderOfPaymentSuffixTypes", installmentPromissoryNoteOrderOfPaymentSuffixTypes);
        }
    }
}
