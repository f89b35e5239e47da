/*
 * Supplies the fixed set of payment types as pairs of code and translated display name, plus a
 * filter list that puts an "All" entry with an empty code in front of them. PaymentTypeManager
 * builds the lists when its properties are first read and rebuilds them whenever the culture
 * manager raises Changed. The rebuild refills the same list objects, so callers that hold a
 * reference see the new names. Load also stores both lists in VariablesCache under the keys
 * "PaymentTypes" and "PaymentTypeFilters".
 */
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Common
{
    public class PaymentTypeItem
    {
        public string DisplayName { get; set; }
        public string Code { get; set; }
    }

    public class PaymentTypeManager : IManagerLoader
    {
        /// <summary>
        /// Both services are fetched from HostManager on every access rather than stored.
        /// </summary>
        ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();
        List<PaymentTypeItem> paymentTypes;
        List<PaymentTypeItem> paymentTypeFilters;

        public List<PaymentTypeItem> PaymentTypes
        {
            get
            {
                if (paymentTypes == null)
                {
                    LoadPaymentTypes();
                }
                return paymentTypes;
            }
            set => paymentTypes = value;
        }

        public List<PaymentTypeItem> PaymentTypeFilters
        {
            get
            {
                if (paymentTypeFilters == null)
                {
                    Load();
                }
                return paymentTypeFilters;
            }
            set => paymentTypeFilters = value;
        }

        /// <summary>
        /// The subscription made here means every culture change reruns Load for this instance.
        /// </summary>
        public PaymentTypeManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        void Culture_Changed(object sender, System.EventArgs e)
        {
            Load();
        }

        /// <summary>
        /// Order matters: paymentTypes is refilled first because the filter list copies its entries
        /// after the "All" item, giving five entries in all.
        /// </summary>
        public void Load()
        {
            LoadPaymentTypes();

            if (paymentTypeFilters == null)
            {
                paymentTypeFilters = new List<PaymentTypeItem>();
            }
            paymentTypeFilters.Clear();
            paymentTypeFilters.Add(new PaymentTypeItem { DisplayName = L["All"], Code = "" });
            paymentTypeFilters.AddRange(paymentTypes);
            VariablesCache.Instance.Set("PaymentTypes", paymentTypes);
            VariablesCache.Instance.Set("PaymentTypeFilters", paymentTypeFilters);
        }

        /// <summary>
        /// Clears and refills the existing list, so it always holds exactly four entries in this
        /// order: OnCredit, Cash, CreditCard, Mixed.
        /// </summary>
        public void LoadPaymentTypes()
        {
            if (paymentTypes == null)
            {
                paymentTypes = new List<PaymentTypeItem>();
            }
            paymentTypes.Clear();
            paymentTypes.Add(new PaymentTypeItem { DisplayName = L["PaymentType_OnCredit"], Code = "OnCredit" });
            paymentTypes.Add(new PaymentTypeItem { DisplayName = L["PaymentType_Cash"], Code = "Cash" });
            paymentTypes.Add(new PaymentTypeItem { DisplayName = L["PaymentType_CreditCard"], Code = "CreditCard" });
            paymentTypes.Add(new PaymentTypeItem { DisplayName = L["PaymentType_Mixed"], Code = "Mixed" });
        }

        public bool IsValid(string paymentTypeName)
        {
            if (string.IsNullOrEmpty(paymentTypeName)) return false;
            // The comparison is against the translated display names, not the codes, with both
            // sides lower-cased.
            return paymentTypes.Any(w => w.DisplayName.ToLower() == paymentTypeName.ToLower());
        }
    }
}
