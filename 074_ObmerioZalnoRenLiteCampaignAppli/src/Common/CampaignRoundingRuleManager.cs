/*
 * Lists the four rounding rule codes with translated labels and keeps that list current across
 * culture changes. Each load mirrors it into VariablesCache under CampaignRoundingRules, and
 * IsValid checks codes against it. The public constants are the same strings Load uses as codes,
 * so callers can compare a stored rule with them instead of repeating literals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common
{
    public class CampaignRoundingRuleManager : IManagerLoader
    {
        /// <summary>
        /// Each constant is also the code of a list entry, so renaming one changes both the stored
        /// code and what IsValid accepts.
        /// </summary>
        public const string AwayFromZero = "AwayFromZero";
        public const string ToEven = "ToEven";
        public const string Ceiling = "Ceiling";
        public const string Floor = "Floor";

        private List<CodeDisplayName<string>> campaignRoundingRules;

        private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
        private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

        public List<CodeDisplayName<string>> CampaignRoundingRules
        {
            get
            {
                if (campaignRoundingRules == null)
                {
                    Load();
                }
                return campaignRoundingRules;
            }
            // Later reads return a list assigned here, but the next culture change clears that
            // list and refills it with the four built-in rules.
            set => campaignRoundingRules = value;
        }

        public CampaignRoundingRuleManager()
        {
            CultureManager.Changed += Culture_Changed;
        }

        private void Culture_Changed(object sender, EventArgs e)
        {
            Load();
        }

        public void Load()
        {
            if (campaignRoundingRules == null)
            {
                campaignRoundingRules = new List<CodeDisplayName<string>>();
            }
            campaignRoundingRules.Clear();
            campaignRoundingRules.Add(new CodeDisplayName<string>(AwayFromZero, L["CampaignRoundingRule_AwayFromZero"], true));
            campaignRoundingRules.Add(new CodeDisplayName<string>(ToEven, L["CampaignRoundingRule_ToEven"], true));
            campaignRoundingRules.Add(new CodeDisplayName<string>(Ceiling, L["CampaignRoundingRule_Ceiling"], true));
            campaignRoundingRules.Add(new CodeDisplayName<string>(Floor, L["CampaignRoundingRule_Floor"], true));

            VariablesCache.Instance.Set<List<CodeDisplayName<string>>>(nameof(CampaignRoundingRules), campaignRoundingRules);
        }

        /// <summary>
        /// Blank input is rejected before the list is touched. Both "FLOOR" and "floor" pass
        /// because matching ignores case, so a code that passes may differ in case from the
        /// constants.
        /// </summary>
        public bool IsValid(string code)
        {
            if (string.IsNullOrWhiteSpace(code))
                return false;

            return CampaignRoundingRules.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }
    }
}
