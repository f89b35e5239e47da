/*
 * Holds the localized list of the three application count modes: Once, PerBasketAmountThreshold
 * and PerCompleteBundle. The list is loaded on first read, reloaded on culture change and
 * published to VariablesCache.
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common;

public class CampaignApplicationCountModeManager : IManagerLoader
{
    public const string Once = nameof(CampaignApplicationCountMode.Once);
    public const string PerBasketAmountThreshold = nameof(CampaignApplicationCountMode.PerBasketAmountThreshold);
    public const string PerCompleteBundle = nameof(CampaignApplicationCountMode.PerCompleteBundle);

    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    private List<CodeDisplayName<string>>? applicationCountModes;
    /// <summary>
    /// This property has no setter, so the list can only come from Load.
    /// </summary>
    public List<CodeDisplayName<string>> ApplicationCountModes { get { if (applicationCountModes == null) Load(); return applicationCountModes!; } }

    public CampaignApplicationCountModeManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object? sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        applicationCountModes ??= [];
        applicationCountModes.Clear();
        applicationCountModes.Add(new(Once, L["CampaignApplicationCountMode_Once"]));
        applicationCountModes.Add(new(PerBasketAmountThreshold, L["CampaignApplicationCountMode_PerBasketAmountThreshold"]));
        applicationCountModes.Add(new(PerCompleteBundle, L["CampaignApplicationCountMode_PerCompleteBundle"]));
        // The cache key is the literal "CampaignApplicationCountModes", not the property name
        // ApplicationCountModes, so readers of the cache must use this literal.
        VariablesCache.Instance.Set("CampaignApplicationCountModes", applicationCountModes);
    }

    public bool IsValid(string code)
    {
        // The && short-circuits on null or whitespace, so a blank code never triggers a load.
        // Otherwise the code is matched ignoring case, e.g. "once" is valid.
        return !string.IsNullOrWhiteSpace(code) &&
            ApplicationCountModes.Any(x => x.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
    }
}
