/*
 * Defines the eight scope type codes, from All through SalesChannel, with labels from the
 * translation source, and answers whether a code is one of them. The list is filled lazily on
 * first read and refilled whenever the culture manager reports a change. After each fill it is
 * stored in VariablesCache under CampaignScopeTypes. IsValid goes through the property, so a first
 * call with a non-blank code also performs the initial load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common
{
    public class CampaignScopeTypeManager : IManagerLoader
    {
        private List<CodeDisplayName<string>> campaignScopeTypes;

        /// <summary>
        /// Re-resolved each time it is read, so one Load asks HostManager for the translation
        /// source eight times, once per entry.
        /// </summary>
        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<CodeDisplayName<string>> CampaignScopeTypes
        {
            get
            {
                if (campaignScopeTypes == null)
                {
                    Load();
                }
                return campaignScopeTypes;
            }
            set => campaignScopeTypes = value;
        }

        public CampaignScopeTypeManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        /// <summary>
        /// Clear runs before the Adds, so a repeated load, such as after a culture change, leaves
        /// exactly eight entries instead of appending duplicates.
        /// </summary>
        public void Load()
        {
            if (campaignScopeTypes == null)
            {
                campaignScopeTypes = new List<CodeDisplayName<string>>();
            }
            campaignScopeTypes.Clear();
            campaignScopeTypes.Add(new CodeDisplayName<string>("All", L["CampaignScopeType_All"], true));
            campaignScopeTypes.Add(new CodeDisplayName<string>("Product", L["CampaignScopeType_Product"], true));
            campaignScopeTypes.Add(new CodeDisplayName<string>("ProductGroup", L["CampaignScopeType_ProductGroup"], true));
            campaignScopeTypes.Add(new CodeDisplayName<string>("ProductBrand", L["CampaignScopeType_ProductBrand"], true));
            campaignScopeTypes.Add(new CodeDisplayName<string>("Customer", L["CampaignScopeType_Customer"], true));
            campaignScopeTypes.Add(new CodeDisplayName<string>("CustomerGroup", L["CampaignScopeType_CustomerGroup"], true));
            campaignScopeTypes.Add(new CodeDisplayName<string>("CustomerStatu", L["CustomerStatu"], true));
            campaignScopeTypes.Add(new CodeDisplayName<string>("SalesChannel", L["CampaignScopeType_SalesChannel"], true));

            VariablesCache.Instance.Set<List<CodeDisplayName<string>>>(nameof(CampaignScopeTypes), campaignScopeTypes);
        }

        /// <summary>
        /// Example: "productgroup" returns true, but "Product Group" with a space returns false
        /// because the whole string must equal a code.
        /// </summary>
        public bool IsValid(string code)
        {
            if (string.IsNullOrWhiteSpace(code))
                return false;

            return CampaignScopeTypes.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
