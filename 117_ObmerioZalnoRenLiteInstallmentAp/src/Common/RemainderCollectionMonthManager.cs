/*
 * Provides the two choices for which installment absorbs a remainder, FirstInstallment or
 * LastInstallment, with localized names. It also provides a filter list that begins with an
 * empty-code "All" entry. Reading either property while its field is null calls Load, which
 * rebuilds both lists together. Culture changes rebuild them as well, and each Load republishes
 * them to VariablesCache under fixed keys.
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;

public class RemainderCollectionMonthManager : IManagerLoader
{
    public const string FirstInstallment = "FirstInstallment";
    public const string LastInstallment = "LastInstallment";

    /// <summary>
    /// Null until the first Load. After that, Load clears and refills these same list objects.
    /// </summary>
    private List<CodeDisplayName<string>> remainderCollectionMonths;
    private List<CodeDisplayName<string>> remainderCollectionMonthFilters;

    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    public List<CodeDisplayName<string>> RemainderCollectionMonths
    {
        get
        {
            if (remainderCollectionMonths == null)
                Load();
            return remainderCollectionMonths;
        }
        set => remainderCollectionMonths = value;
    }

    public List<CodeDisplayName<string>> RemainderCollectionMonthFilters
    {
        get
        {
            if (remainderCollectionMonthFilters == null)
                Load();
            return remainderCollectionMonthFilters;
        }
        set => remainderCollectionMonthFilters = value;
    }

    public RemainderCollectionMonthManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        if (remainderCollectionMonths == null)
            remainderCollectionMonths = [];
        // Clearing first keeps a reload from appending duplicates, so the list always holds
        // exactly two entries after Load.
        remainderCollectionMonths.Clear();
        remainderCollectionMonths.Add(new CodeDisplayName<string>(FirstInstallment, L["RemainderCollectionMonth_FirstInstallment"], true));
        remainderCollectionMonths.Add(new CodeDisplayName<string>(LastInstallment, L["RemainderCollectionMonth_LastInstallment"], true));

        if (remainderCollectionMonthFilters == null)
            remainderCollectionMonthFilters = [];
        remainderCollectionMonthFilters.Clear();
        // The empty code marks no filtering, giving three rows in total: All, FirstInstallment,
        // LastInstallment.
        remainderCollectionMonthFilters.Add(new CodeDisplayName<string>("", L["All"], true));
        remainderCollectionMonthFilters.AddRange(remainderCollectionMonths);

        VariablesCache.Instance.Set("RemainderCollectionMonths", remainderCollectionMonths);
        VariablesCache.Instance.Set("RemainderCollectionMonthFilters", remainderCollectionMonthFilters);
    }
}
