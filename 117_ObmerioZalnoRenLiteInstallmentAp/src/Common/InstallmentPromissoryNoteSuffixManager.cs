/*
 * Produces a fixed two-entry list of the codes "in" and "izin", each used as its own display text
 * without translation. The property builds the list through Load on first read. Load refills the
 * same instance and stores it in VariablesCache.
 */
using System.Collections.Generic;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common
{
    public class InstallmentPromissoryNoteSuffixManager : IManagerLoader
    {
        public const string In = "in";
        public const string Izin = "izin";

        private List<CodeDisplayName<string>> installmentPromissoryNoteSuffixTypes;
        public List<CodeDisplayName<string>> InstallmentPromissoryNoteSuffixTypes
        {
            get
            {
                if (installmentPromissoryNoteSuffixTypes == null)
                    Load();
                return installmentPromissoryNoteSuffixTypes;
            }
            set { installmentPromissoryNoteSuffixTypes = value; }
        }

        public void Load()
        {
            if (installmentPromissoryNoteSuffixTypes == null)
                installmentPromissoryNoteSuffixTypes = new List<CodeDisplayName<string>>();
            // Clearing first keeps the list at two entries however often Load runs.
            installmentPromissoryNoteSuffixTypes.Clear();
            installmentPromissoryNoteSuffixTypes.Add(new CodeDisplayName<string>(In, In, true));
            installmentPromissoryNoteSuffixTypes.Add(new CodeDisplayName<string>(Izin, Izin, true));

            VariablesCache.Instance.Set("InstallmentPromissoryNoteSuffixTypes", installmentPromissoryNoteSuffixTypes);
        }
    }
}
