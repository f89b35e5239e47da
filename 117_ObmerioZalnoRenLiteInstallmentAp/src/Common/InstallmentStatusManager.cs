/*
 * Holds the installment status codes with localized names, plus a filter list that has an "All"
 * entry and a combined pending entry. The lists are built lazily, rebuilt on culture change and
 * published to VariablesCache. Helper methods map a code to its display name, check a display name
 * against the current translations, and test for paid states by exact code.
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;

public class InstallmentStatusManager : IManagerLoader
{
    public const string Pending_NotDue = "Pending_NotDue";
    public const string Pending_PastDue = "Pending_PastDue";
    public const string Pending_PartiallyPaid = "Pending_PartiallyPaid";
    public const string Paid = "Paid";
    public const string Canceled = "Canceled";

    private List<CodeDisplayName<string>> installmentStatuses;
    private List<CodeDisplayName<string>> installmentStatusFilters;

    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    public List<CodeDisplayName<string>> InstallmentStatuses
    {
        get
        {
            if (installmentStatuses == null)
                Load();
            return installmentStatuses;
        }
        set => installmentStatuses = value;
    }

    public List<CodeDisplayName<string>> InstallmentStatusFilters
    {
        get
        {
            if (installmentStatusFilters == null)
                Load();
            return installmentStatusFilters;
        }
        set => installmentStatusFilters = value;
    }

    public InstallmentStatusManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        if (installmentStatuses == null)
            installmentStatuses = [];
        installmentStatuses.Clear();
        installmentStatuses.Add(new CodeDisplayName<string>(Pending_NotDue, L["InstallmentStatus_Pending_NotDue"], true));
        installmentStatuses.Add(new CodeDisplayName<string>(Pending_PastDue, L["InstallmentStatus_Pending_PastDue"], true));
        installmentStatuses.Add(new CodeDisplayName<string>(Pending_PartiallyPaid, L["InstallmentStatus_Pending_PartiallyPaid"], true));
        installmentStatuses.Add(new CodeDisplayName<string>(Paid, L["InstallmentStatus_Paid"], true));
        installmentStatuses.Add(new CodeDisplayName<string>(Canceled, L["InstallmentStatus_Canceled"], true));

        if (installmentStatusFilters == null)
            installmentStatusFilters = [];
        installmentStatusFilters.Clear();
        installmentStatusFilters.Add(new CodeDisplayName<string>("", L["All"], true));
        // "Pending_" is the shared prefix of the three pending codes. This entry exists only in
        // the filter list, so the filters hold seven rows (All, Pending_, then the five statuses),
        // and GetDisplayName("Pending_") returns "Pending_" itself.
        installmentStatusFilters.Add(new CodeDisplayName<string>("Pending_", L["InstallmentStatus_Pending"], true));
        installmentStatusFilters.AddRange(installmentStatuses);

        VariablesCache.Instance.Set("InstallmentStatuses", installmentStatuses);
        VariablesCache.Instance.Set("InstallmentStatusFilters", installmentStatusFilters);
    }

    /// <summary>
    /// Looks up an exact code in InstallmentStatuses, loading it on first use. An unknown code
    /// comes back unchanged; for example, "Draft" returns "Draft".
    /// </summary>
    public string GetDisplayName(string code)
    {
        var item = InstallmentStatuses.FirstOrDefault(w => w.Code == code);
        return item == null ? code : item.DisplayName;
    }

    /// <summary>
    /// Checks a display name, not a code, against the current culture's translations, lowercasing
    /// both sides. A raw code such as Pending_NotDue passes only if it equals a translated name.
    /// Null or empty input returns false.
    /// </summary>
    public bool IsValid(string installmentStatusName)
    {
        if (string.IsNullOrEmpty(installmentStatusName))
            return false;
        return InstallmentStatuses.Any(w => w.DisplayName.ToLower() == installmentStatusName.ToLower());
    }

    /// <summary>
    /// The ordinal comparison is case-sensitive, so "paid" and a null code both return false.
    /// </summary>
    public bool IsPaid(string code)
    {
        return string.Equals(code, Paid, StringComparison.Ordinal);
    }

    /// <summary>
    /// True only for Paid and Pending_PartiallyPaid. Pending_NotDue, Pending_PastDue, Canceled and
    /// null all give false.
    /// </summary>
    public bool IsPaidOrPartiallyPaid(string code)
    {
        return string.Equals(code, Paid, StringComparison.Ordinal) ||
               string.Equals(code, Pending_PartiallyPaid, StringComparison.Ordinal);
    }
}
