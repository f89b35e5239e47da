/*
 * Builds the localized list of campaign action types as code and display-name pairs, where each
 * code is a CampaignActionType member name. The list is built lazily on the first read of
 * CampaignActionTypes. It is rebuilt in place whenever the culture manager reports a change, and
 * published to VariablesCache after every rebuild. IsValid checks a code against that list.
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common;

public class CampaignActionTypeManager : IManagerLoader
{
    /// <summary>
    /// These two codes are exposed as constants so callers can compare against them without the
    /// enum; their values equal the enum member names.
    /// </summary>
    public const string BuyOneGetOneFree = nameof(CampaignActionType.BuyOneGetOneFree);
    public const string SecondProductDiscount = nameof(CampaignActionType.SecondProductDiscount);

    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    private List<CodeDisplayName<string>>? campaignActionTypes;
    /// <summary>
    /// Setting null makes the next read build a new list; setting a list makes Load clear and
    /// refill that same list.
    /// </summary>
    public List<CodeDisplayName<string>> CampaignActionTypes { get { if (campaignActionTypes == null) Load(); return campaignActionTypes!; } set => campaignActionTypes = value; }

    public CampaignActionTypeManager()
    {
        // The culture manager is resolved from HostManager during construction, so that service
        // must be available before the first instance is created.
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object? sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        // Reuses the existing list object instead of replacing it, so references already handed
        // out or cached see the refreshed display names.
        campaignActionTypes ??= [];
        campaignActionTypes.Clear();
        campaignActionTypes.Add(new(nameof(CampaignActionType.PercentageDiscount), L["CampaignActionType_PercentageDiscount"]));
        campaignActionTypes.Add(new(nameof(CampaignActionType.AmountDiscount), L["CampaignActionType_AmountDiscount"]));
        campaignActionTypes.Add(new(nameof(CampaignActionType.FixedPrice), L["CampaignActionType_FixedPrice"]));
        campaignActionTypes.Add(new(nameof(CampaignActionType.GiftProduct), L["CampaignActionType_GiftProduct"]));
        campaignActionTypes.Add(new(nameof(CampaignActionType.FreeQuantity), L["CampaignActionType_FreeQuantity"]));
        campaignActionTypes.Add(new(BuyOneGetOneFree, L["CampaignActionType_BuyOneGetOneFree"]));
        campaignActionTypes.Add(new(SecondProductDiscount, L["CampaignActionType_SecondProductDiscount"]));
        campaignActionTypes.Add(new(nameof(CampaignActionType.InstallmentAdvantage), L["CampaignActionType_InstallmentAdvantage"]));
        VariablesCache.Instance.Set(nameof(CampaignActionTypes), campaignActionTypes);
    }

    public bool IsValid(string code)
    {
        if (string.IsNullOrWhiteSpace(code))
        {
            return false;
        }
        // The match is ordinal and ignores case, so "giftproduct" is accepted as GiftProduct.
        // Null, empty or whitespace codes have already returned false above.
        return CampaignActionTypes.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
    }
}
