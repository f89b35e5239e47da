/*
 * Builds two related lists of campaign status codes with translated labels. One holds the five
 * statuses Draft, Published, Paused, Expired and Archived. The other is a filter list that puts an
 * extra entry with an empty code and the All label in front of those five. A single Load fills
 * both and writes each to VariablesCache under its property name, so either null-field getter or
 * any culture change refreshes both together.
 */
using Obmerio.Core.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common
{
    public class CampaignStatuManager : IManagerLoader
    {
        private List<CodeDisplayName<string>> campaignStatu;
        private List<CodeDisplayName<string>> campaignStatuFilters;

        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<CodeDisplayName<string>> CampaignStatu
        {
            get
            {
                if (campaignStatu == null)
                {
                    Load();
                }
                return campaignStatu;
            }
            set
            {
                campaignStatu = value;
            }
        }

        /// <summary>
        /// Reading this alone also rebuilds CampaignStatu when the field is null, because Load
        /// always refills both lists.
        /// </summary>
        public List<CodeDisplayName<string>> CampaignStatuFilters
        {
            get
            {
                if (campaignStatuFilters == null)
                {
                    Load();
                }
                return campaignStatuFilters;
            }
            set
            {
                campaignStatuFilters = value;
            }
        }

        public CampaignStatuManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            if (campaignStatu == null)
            {
                campaignStatu = new List<CodeDisplayName<string>>();
            }
            campaignStatu.Clear();
            campaignStatu.Add(new CodeDisplayName<string>("Draft", L["CampaignStatu_Draft"], true));
            campaignStatu.Add(new CodeDisplayName<string>("Published", L["CampaignStatu_Published"], true));
            campaignStatu.Add(new CodeDisplayName<string>("Paused", L["CampaignStatu_Paused"], true));
            campaignStatu.Add(new CodeDisplayName<string>("Expired", L["CampaignStatu_Expired"], true));
            campaignStatu.Add(new CodeDisplayName<string>("Archived", L["CampaignStatu_Archived"], true));

            // Filled after the statuses so that AddRange takes the freshly labelled entries. The
            // result has six entries: the empty-code All entry at index 0, then Draft at index 1.
            if (campaignStatuFilters == null)
            {
                campaignStatuFilters = new List<CodeDisplayName<string>>();
            }
            campaignStatuFilters.Clear();
            campaignStatuFilters.Add(new CodeDisplayName<string>("", L["All"], true));
            campaignStatuFilters.AddRange(campaignStatu);
            VariablesCache.Instance.Set<List<CodeDisplayName<string>>>(nameof(CampaignStatu), campaignStatu);
            VariablesCache.Instance.Set<List<CodeDisplayName<string>>>(nameof(CampaignStatuFilters), campaignStatuFilters);
        }

        /// <summary>
        /// Checks the status list, not the filters, so the empty All code never passes; it is also
        /// rejected earlier as blank.
        /// </summary>
        public bool IsValid(string code)
        {
            if (string.IsNullOrWhiteSpace(code))
                return false;

            return CampaignStatu.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
