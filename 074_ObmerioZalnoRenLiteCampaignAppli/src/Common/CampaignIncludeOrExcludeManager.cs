/*
 * Supplies the two codes Include and Exclude with translated labels, and checks a code against
 * them. The getter builds the list on first read, and the constructor's culture subscription
 * rebuilds it on every change. Each Load also writes the list to VariablesCache, and IsValid reads
 * the list through the lazy getter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common
{
    public class CampaignIncludeOrExcludeManager : IManagerLoader
    {
        private List<CodeDisplayName<string>> campaignIncludeOrExclude;

        /// <summary>
        /// Resolved from HostManager on every access rather than stored, so each Load reads labels
        /// through whatever translation source the host returns at that moment.
        /// </summary>
        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<CodeDisplayName<string>> CampaignIncludeOrExclude
        {
            get
            {
                if (campaignIncludeOrExclude == null)
                {
                    Load();
                }
                return campaignIncludeOrExclude;
            }
            set => campaignIncludeOrExclude = value;
        }

        public CampaignIncludeOrExcludeManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        /// <summary>
        /// Clears and refills the existing list instead of replacing it, so a list obtained earlier
        /// from the getter shows the new labels after a culture change.
        /// </summary>
        public void Load()
        {
            if (campaignIncludeOrExclude == null)
            {
                campaignIncludeOrExclude = new List<CodeDisplayName<string>>();
            }
            campaignIncludeOrExclude.Clear();
            campaignIncludeOrExclude.Add(new CodeDisplayName<string>("Include", L["CampaignIncludeOrExclude_Include"], true));
            campaignIncludeOrExclude.Add(new CodeDisplayName<string>("Exclude", L["CampaignIncludeOrExclude_Exclude"], true));

            VariablesCache.Instance.Set<List<CodeDisplayName<string>>>(nameof(CampaignIncludeOrExclude), campaignIncludeOrExclude);
        }

        /// <summary>
        /// A null, empty or blank code returns false before the list is read, so it never triggers
        /// Load; otherwise the match ignores case, so "exclude" is valid.
        /// </summary>
        public bool IsValid(string code)
        {
            if (string.IsNullOrWhiteSpace(code))
                return false;

            return CampaignIncludeOrExclude.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
