/*
 * Keeps the localized weekday choices for campaigns, coded by the DayOfWeek member names "Monday"
 * through "Sunday". Like the other managers, it loads on first read, reloads on culture change and
 * writes the list to VariablesCache under "CampaignDayOfWeeks".
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.Common;

public class CampaignDayOfWeekManager : IManagerLoader
{
    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    private List<CodeDisplayName<string>>? campaignDayOfWeeks;
    public List<CodeDisplayName<string>> CampaignDayOfWeeks { get { if (campaignDayOfWeeks == null) Load(); return campaignDayOfWeeks!; } }

    public CampaignDayOfWeekManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object? sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        // Entries run Monday through Sunday in that fixed order, whatever the enum's own ordering.
        // The codes are the ToString names, so IsValid compares names, not numbers.
        campaignDayOfWeeks ??= [];
        campaignDayOfWeeks.Clear();
        campaignDayOfWeeks.Add(new(DayOfWeek.Monday.ToString(), L["CampaignDayOfWeek_Monday"]));
        campaignDayOfWeeks.Add(new(DayOfWeek.Tuesday.ToString(), L["CampaignDayOfWeek_Tuesday"]));
        campaignDayOfWeeks.Add(new(DayOfWeek.Wednesday.ToString(), L["CampaignDayOfWeek_Wednesday"]));
        campaignDayOfWeeks.Add(new(DayOfWeek.Thursday.ToString(), L["CampaignDayOfWeek_Thursday"]));
        campaignDayOfWeeks.Add(new(DayOfWeek.Friday.ToString(), L["CampaignDayOfWeek_Friday"]));
        campaignDayOfWeeks.Add(new(DayOfWeek.Saturday.ToString(), L["CampaignDayOfWeek_Saturday"]));
        campaignDayOfWeeks.Add(new(DayOfWeek.Sunday.ToString(), L["CampaignDayOfWeek_Sunday"]));
        VariablesCache.Instance.Set(nameof(CampaignDayOfWeeks), campaignDayOfWeeks);
    }

    public bool IsValid(string code)
    {
        // A code such as "friday" passes because matching ignores case. A numeric string such as
        // "5" fails, since only names are stored.
        return !string.IsNullOrWhiteSpace(code) &&
            CampaignDayOfWeeks.Any(x => x.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
    }
}
