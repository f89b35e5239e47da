/*
 * Builds a localized list of installment source type codes and a filter list that starts with an
 * empty-code "All" entry. Reading either property while its field is null triggers Load, and Load
 * always rebuilds both lists together. A culture change reloads them so the display names follow
 * the new language. Each Load republishes both lists to VariablesCache under fixed keys.
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;

public class InstallmentSourceTypeManager : IManagerLoader
{
    public const string SalesInvoice = "SalesInvoice";
    public const string SalesReturnInvoice = "SalesReturnInvoice";
    public const string TemporarySalesInvoice = "TemporarySalesInvoice";
    public const string Retail = "Retail";
    public const string CurrentAccountBalance = "CurrentAccountBalance";

    /// <summary>
    /// Null until the first Load. After that, Load clears and refills this same list rather than
    /// allocating a new one.
    /// </summary>
    private List<CodeDisplayName<string>> installmentSourceTypes;
    private List<CodeDisplayName<string>> installmentSourceTypeFilters;

    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    public List<CodeDisplayName<string>> InstallmentSourceTypes
    {
        get
        {
            if (installmentSourceTypes == null)
                Load();
            return installmentSourceTypes;
        }
        // Assigning null makes the next read call Load, which rebuilds both lists, not just this
        // one.
        set => installmentSourceTypes = value;
    }

    public List<CodeDisplayName<string>> InstallmentSourceTypeFilters
    {
        get
        {
            if (installmentSourceTypeFilters == null)
                Load();
            return installmentSourceTypeFilters;
        }
        set => installmentSourceTypeFilters = value;
    }

    public InstallmentSourceTypeManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        if (installmentSourceTypes == null)
            installmentSourceTypes = [];
        installmentSourceTypes.Clear();
        installmentSourceTypes.Add(new CodeDisplayName<string>(SalesInvoice, L["InstallmentSourceType_SalesInvoice"], false));
        installmentSourceTypes.Add(new CodeDisplayName<string>(SalesReturnInvoice, L["InstallmentSourceType_SalesReturnInvoice"], false));
        installmentSourceTypes.Add(new CodeDisplayName<string>(TemporarySalesInvoice, L["InstallmentSourceType_TemporarySalesInvoice"], false));
        installmentSourceTypes.Add(new CodeDisplayName<string>(Retail, L["InstallmentSourceType_Retail"], false));
        // Only CurrentAccountBalance is created with the third argument true; the other four
        // source types pass false.
        installmentSourceTypes.Add(new CodeDisplayName<string>(CurrentAccountBalance, L["InstallmentSourceType_CurrentAccountBalance"], true));

        if (installmentSourceTypeFilters == null)
            installmentSourceTypeFilters = [];
        installmentSourceTypeFilters.Clear();
        // The filter list ends up with six entries: the empty-code "All" row first, then the five
        // source types in the order added above.
        installmentSourceTypeFilters.Add(new CodeDisplayName<string>("", L["All"], true));
        installmentSourceTypeFilters.AddRange(installmentSourceTypes);

        // Republished on every Load, so after a culture change the cache entries hold the newly
        // translated names under the same keys.
        VariablesCache.Instance.Set("InstallmentSourceTypes", installmentSourceTypes);
        VariablesCache.Instance.Set("InstallmentSourceTypeFilters", installmentSourceTypeFilters);
    }
}
