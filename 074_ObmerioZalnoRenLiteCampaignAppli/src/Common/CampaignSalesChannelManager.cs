/*
 * Holds six invoice kind codes: sales and purchase, their return forms and their temporary forms.
 * Each is labelled from a ReceiptType_ translation key, and IsValid checks whether a code is one
 * of them. The getter builds the list on first use and the constructor's subscription rebuilds it
 * on each culture change. Every Load also writes the list to VariablesCache under
 * CampaignSalesChannels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common
{
    public class CampaignSalesChannelManager : IManagerLoader
    {
        private List<CodeDisplayName<string>> campaignSalesChannels;

        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        /// <summary>
        /// Returns the same list instance on each read until the setter replaces it; only a null
        /// field causes a load here.
        /// </summary>
        public List<CodeDisplayName<string>> CampaignSalesChannels
        {
            get
            {
                if (campaignSalesChannels == null)
                {
                    Load();
                }
                return campaignSalesChannels;
            }
            set => campaignSalesChannels = value;
        }

        public CampaignSalesChannelManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        /// <summary>
        /// Entries keep the order of the Add calls, so SalesInvoice sits at index 0 and
        /// TemporarySalesInvoice at index 5 after every load.
        /// </summary>
        public void Load()
        {
            if (campaignSalesChannels == null)
            {
                campaignSalesChannels = new List<CodeDisplayName<string>>();
            }
            campaignSalesChannels.Clear();
            campaignSalesChannels.Add(new CodeDisplayName<string>("SalesInvoice", L["ReceiptType_SalesInvoice"], true));
            campaignSalesChannels.Add(new CodeDisplayName<string>("PurchaseInvoice", L["ReceiptType_PurchaseInvoice"], true));
            campaignSalesChannels.Add(new CodeDisplayName<string>("SalesReturnInvoice", L["ReceiptType_SalesReturnInvoice"], true));
            campaignSalesChannels.Add(new CodeDisplayName<string>("PurchaseReturnInvoice", L["ReceiptType_PurchaseReturnInvoice"], true));
            campaignSalesChannels.Add(new CodeDisplayName<string>("TemporaryPurchaseInvoice", L["ReceiptType_TemporaryPurchaseInvoice"], true));
            campaignSalesChannels.Add(new CodeDisplayName<string>("TemporarySalesInvoice", L["ReceiptType_TemporarySalesInvoice"], true));

            VariablesCache.Instance.Set<List<CodeDisplayName<string>>>(nameof(CampaignSalesChannels), campaignSalesChannels);
        }

        /// <summary>
        /// Only codes are compared, never labels. Example: "salesreturninvoice" returns true, but
        /// "SalesReturn" returns false because the whole code must match.
        /// </summary>
        public bool IsValid(string code)
        {
            if (string.IsNullOrWhiteSpace(code))
                return false;

            return CampaignSalesChannels.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
