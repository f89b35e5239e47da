/*
 * Provides the five comparison codes Equal, GreaterThan, GreaterThanOrEqual, LessThan and
 * LessThanOrEqual, each paired with a label from the translation source, and checks codes against
 * them. The getter builds the list lazily, and Load rebuilds it on every culture change through
 * the handler the constructor attaches. Each load stores the list in VariablesCache under the key
 * CampaignOperators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common
{
    public class CampaignOperatorManager : IManagerLoader
    {
        private List<CodeDisplayName<string>> campaignOperators;

        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        /// <summary>
        /// Loads only when the field is null, so assigning null through the setter makes the next
        /// read rebuild the default five entries.
        /// </summary>
        public List<CodeDisplayName<string>> CampaignOperators
        {
            get
            {
                if (campaignOperators == null)
                {
                    Load();
                }
                return campaignOperators;
            }
            set => campaignOperators = value;
        }

        /// <summary>
        /// Resolves ICultureManager from HostManager, so the host's services must be available by
        /// the time this manager is constructed.
        /// </summary>
        public CampaignOperatorManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            if (campaignOperators == null)
            {
                campaignOperators = new List<CodeDisplayName<string>>();
            }
            campaignOperators.Clear();
            campaignOperators.Add(new CodeDisplayName<string>("Equal", L["CampaignOperator_Equal"], true));
            campaignOperators.Add(new CodeDisplayName<string>("GreaterThan", L["CampaignOperator_GreaterThan"], true));
            campaignOperators.Add(new CodeDisplayName<string>("GreaterThanOrEqual", L["CampaignOperator_GreaterThanOrEqual"], true));
            campaignOperators.Add(new CodeDisplayName<string>("LessThan", L["CampaignOperator_LessThan"], true));
            campaignOperators.Add(new CodeDisplayName<string>("LessThanOrEqual", L["CampaignOperator_LessThanOrEqual"], true));

            VariablesCache.Instance.Set<List<CodeDisplayName<string>>>(nameof(CampaignOperators), campaignOperators);
        }

        /// <summary>
        /// Example: "lessthan" matches LessThan because the comparison is ordinal and ignores case,
        /// while "&lt;" returns false since only the word codes are listed.
        /// </summary>
        public bool IsValid(string code)
        {
            if (string.IsNullOrWhiteSpace(code))
                return false;

            return CampaignOperators.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
