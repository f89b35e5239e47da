/*
 * Offers the two target level codes, Document and Line, with translated labels, and IsValid tells
 * callers whether a code is one of them. The list is built on first read and rebuilt on each
 * culture change, and every load stores it in VariablesCache under CampaignTargetLevels.
 */
using Obmerio.Core.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common
{
    public class CampaignTargetLevelManager : IManagerLoader
    {
        private List<CodeDisplayName<string>> campaignTargetLevels;

        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<CodeDisplayName<string>> CampaignTargetLevels
        {
            get
            {
                if (campaignTargetLevels == null)
                {
                    Load();
                }
                return campaignTargetLevels;
            }
            set
            {
                campaignTargetLevels = value;
            }
        }

        /// <summary>
        /// Each instance attaches its own handler, and every one of them reloads and rewrites the
        /// same cache key when the culture changes.
        /// </summary>
        public CampaignTargetLevelManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            if (campaignTargetLevels == null)
            {
                campaignTargetLevels = new List<CodeDisplayName<string>>();
            }
            campaignTargetLevels.Clear();
            campaignTargetLevels.Add(new CodeDisplayName<string>("Document", L["CampaignTargetLevel_Document"], true));
            campaignTargetLevels.Add(new CodeDisplayName<string>("Line", L["CampaignTargetLevel_Line"], true));

            VariablesCache.Instance.Set<List<CodeDisplayName<string>>>(nameof(CampaignTargetLevels), campaignTargetLevels);
        }

        /// <summary>
        /// Whitespace input returns false without loading; "line" and "LINE" both return true.
        /// </summary>
        public bool IsValid(string code)
        {
            if (string.IsNullOrWhiteSpace(code))
                return false;

            return CampaignTargetLevels.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
