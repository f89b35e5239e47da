/*
 * Provides the localized choices for how a campaign combines with others: Stackable, Exclusive and
 * StopsLowerPriority. Each choice is coded by its CampaignCombinationBehavior member name. The
 * list is built lazily, rebuilt in place on culture change and stored in VariablesCache under
 * "CampaignCombinationBehaviors".
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common;

public class CampaignCombinationBehaviorManager : IManagerLoader
{
    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    List<CodeDisplayName<string>>? campaignCombinationBehaviors;
    /// <summary>
    /// Reading through this property triggers Load while the field is null, so a null assigned here
    /// is replaced by a new list on the next read.
    /// </summary>
    public List<CodeDisplayName<string>> CampaignCombinationBehaviors { get { if (campaignCombinationBehaviors == null) Load(); return campaignCombinationBehaviors!; } set => campaignCombinationBehaviors = value; }

    public CampaignCombinationBehaviorManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object? sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        campaignCombinationBehaviors ??= [];
        campaignCombinationBehaviors.Clear();
        campaignCombinationBehaviors.Add(new(nameof(CampaignCombinationBehavior.Stackable), L["CampaignCombinationBehavior_Stackable"]));
        campaignCombinationBehaviors.Add(new(nameof(CampaignCombinationBehavior.Exclusive), L["CampaignCombinationBehavior_Exclusive"]));
        campaignCombinationBehaviors.Add(new(nameof(CampaignCombinationBehavior.StopsLowerPriority), L["CampaignCombinationBehavior_StopsLowerPriority"]));
        VariablesCache.Instance.Set(nameof(CampaignCombinationBehaviors), campaignCombinationBehaviors!);
    }

    public bool IsValid(string code)
    {
        if (string.IsNullOrWhiteSpace(code))
        {
            return false;
        }
        // Blank codes were rejected above; otherwise the comparison ignores case, e.g. "exclusive"
        // passes.
        return CampaignCombinationBehaviors.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
    }
}
