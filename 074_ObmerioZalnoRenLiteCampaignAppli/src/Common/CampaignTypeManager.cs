/*
 * Publishes the seven campaign type codes, from Discount to Coupon, both as constants and as a
 * list of code and translated label pairs, and checks codes against that list. The getter loads
 * the list on first read, and the handler wired in the constructor reloads it on every culture
 * change. Load stores the result in VariablesCache under CampaignTypes. Because Load builds its
 * entries from the constants, each constant and its list code stay the same string.
 */
using Obmerio.Core.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common
{
    public class CampaignTypeManager : IManagerLoader
    {
        /// <summary>
        /// Callers can compare or switch on these constants, and each value here is also a code
        /// that IsValid accepts.
        /// </summary>
        public const string Discount = "Discount";
        public const string FixedPrice = "FixedPrice";
        public const string GiftProduct = "GiftProduct";
        public const string BuyOneGetOneFree = "BuyOneGetOneFree";
        public const string SecondProductDiscount = "SecondProductDiscount";
        public const string Bundle = "Bundle";
        public const string Coupon = "Coupon";

        private List<CodeDisplayName<string>> campaignTypes;

        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<CodeDisplayName<string>> CampaignTypes
        {
            get
            {
                if (campaignTypes == null)
                {
                    Load();
                }
                return campaignTypes;
            }
            set
            {
                campaignTypes = value;
            }
        }

        public CampaignTypeManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        /// <summary>
        /// Reuses the list instance when it exists, so a reference taken earlier from CampaignTypes
        /// updates in place after a culture change.
        /// </summary>
        public void Load()
        {
            if (campaignTypes == null)
            {
                campaignTypes = new List<CodeDisplayName<string>>();
            }
            campaignTypes.Clear();
            campaignTypes.Add(new CodeDisplayName<string>(Discount, L["CampaignType_Discount"], true));
            campaignTypes.Add(new CodeDisplayName<string>(FixedPrice, L["CampaignType_FixedPrice"], true));
            campaignTypes.Add(new CodeDisplayName<string>(GiftProduct, L["CampaignType_GiftProduct"], true));
            campaignTypes.Add(new CodeDisplayName<string>(BuyOneGetOneFree, L["CampaignType_BuyOneGetOneFree"], true));
            campaignTypes.Add(new CodeDisplayName<string>(SecondProductDiscount, L["CampaignType_SecondProductDiscount"], true));
            campaignTypes.Add(new CodeDisplayName<string>(Bundle, L["CampaignType_Bundle"], true));
            campaignTypes.Add(new CodeDisplayName<string>(Coupon, L["CampaignType_Coupon"], true));

            VariablesCache.Instance.Set<List<CodeDisplayName<string>>>(nameof(CampaignTypes), campaignTypes);
        }

        /// <summary>
        /// The &amp;&amp; stops at a blank code, so no load happens then. Otherwise matching is
        /// ordinal and ignores case: "bundle" is valid, but "Bundles" is not.
        /// </summary>
        public bool IsValid(string code)
        {
            return !string.IsNullOrWhiteSpace(code) && CampaignTypes.Any(x => x.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
