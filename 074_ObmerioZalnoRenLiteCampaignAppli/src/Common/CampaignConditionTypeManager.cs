/*
 * Supplies the localized list of campaign condition types used to validate condition codes. Seven
 * codes come from ConditionType member names and three from the string constants declared in this
 * class. All ten are rebuilt in place on culture change and published to VariablesCache under
 * "CampaignConditionTypes".
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common;

public class CampaignConditionTypeManager : IManagerLoader
{
    /// <summary>
    /// These constants cover the three codes not taken from ConditionType. Each value is the same
    /// text as its name, so a stored code like "TimeRange" matches both the constant and the list
    /// entry.
    /// </summary>
    public const string CouponCode = "CouponCode";
    /// <summary>
    /// Inside this class the simple name DayOfWeek refers to this string constant, not to any type
    /// of that name; such a type would need qualifying here.
    /// </summary>
    public const string DayOfWeek = "DayOfWeek";
    public const string TimeRange = "TimeRange";

    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    List<CodeDisplayName<string>>? campaignConditionTypes;
    public List<CodeDisplayName<string>> CampaignConditionTypes { get { if (campaignConditionTypes == null) Load(); return campaignConditionTypes!; } set => campaignConditionTypes = value; }

    public CampaignConditionTypeManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object? sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        // The order of the Add calls sets the order callers see; IsValid does not depend on that
        // order.
        campaignConditionTypes ??= [];
        campaignConditionTypes.Clear();
        campaignConditionTypes.Add(new(nameof(ConditionType.BasketAmount), L["CampaignConditionType_BasketAmount"]));
        campaignConditionTypes.Add(new(nameof(ConditionType.BasketQuantity), L["CampaignConditionType_BasketQuantity"]));
        campaignConditionTypes.Add(new(nameof(ConditionType.ProductQuantity), L["CampaignConditionType_ProductQuantity"]));
        campaignConditionTypes.Add(new(nameof(ConditionType.ProductAmount), L["CampaignConditionType_ProductAmount"]));
        campaignConditionTypes.Add(new(nameof(ConditionType.CustomerBalance), L["CampaignConditionType_CustomerBalance"]));
        campaignConditionTypes.Add(new(nameof(ConditionType.DateRange), L["CampaignConditionType_DateRange"]));
        campaignConditionTypes.Add(new(nameof(ConditionType.PaymentType), L["CampaignConditionType_PaymentType"]));
        campaignConditionTypes.Add(new(CouponCode, L["CampaignConditionType_CouponCode"]));
        campaignConditionTypes.Add(new(DayOfWeek, L["CampaignConditionType_DayOfWeek"]));
        campaignConditionTypes.Add(new(TimeRange, L["CampaignConditionType_TimeRange"]));
        VariablesCache.Instance.Set(nameof(CampaignConditionTypes), campaignConditionTypes);
    }

    public bool IsValid(string code)
    {
        if (string.IsNullOrWhiteSpace(code))
        {
            return false;
        }
        // Any of the ten codes matches regardless of case, so "couponcode" is valid.
        return CampaignConditionTypes.Any(w => w.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
    }
}
