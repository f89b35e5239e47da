/*
 * Supplies three agreement type codes, "nakden", "hizmeten" and "malen", as a list in which each
 * entry shows its code as display text. The list is built on first read or by Load. Load refills
 * the existing instance and stores it in VariablesCache under the property name.
 */
using System.Collections.Generic;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common
{
    public class InstallmentPromissoryNoteAmountAgreementTypeManager : IManagerLoader
    {
        public const string Nakden = "nakden";
        public const string Hizmeten = "hizmeten";
        public const string Malen = "malen";

        private List<CodeDisplayName<string>> installmentPromissoryNoteAmountAgreementTypes;
        public List<CodeDisplayName<string>> InstallmentPromissoryNoteAmountAgreementTypes
        {
            get
            {
                if (installmentPromissoryNoteAmountAgreementTypes == null)
                    Load();
                return installmentPromissoryNoteAmountAgreementTypes;
            }
            set { installmentPromissoryNoteAmountAgreementTypes = value; }
        }

        public void Load()
        {
            // The field gets a new list here when it is null, either at first use or after the
            // setter assigns null.
            if (installmentPromissoryNoteAmountAgreementTypes == null)
                installmentPromissoryNoteAmountAgreementTypes = new List<CodeDisplayName<string>>();
            // Clearing before adding stops repeated Load calls from duplicating entries, so the
            // count stays at three.
            installmentPromissoryNoteAmountAgreementTypes.Clear();
            installmentPromissoryNoteAmountAgreementTypes.Add(new CodeDisplayName<string>(Nakden, Nakden, true));
            installmentPromissoryNoteAmountAgreementTypes.Add(new CodeDisplayName<string>(Hizmeten, Hizmeten, true));
            installmentPromissoryNoteAmountAgreementTypes.Add(new CodeDisplayName<string>(Malen, Malen, true));

            VariablesCache.Instance.Set("InstallmentPromissoryNoteAmountAgreementTypes", installmentPromissoryNoteAmountAgreementTypes);
        }
    }
}
