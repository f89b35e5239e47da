/*
 * Builds a localized list of installment rule scope codes and a filter list that puts an
 * empty-code "All" entry in front of them. Both lists are filled by the first read of either
 * property and rebuilt whenever the culture changes. Each Load also publishes them to
 * VariablesCache under fixed keys, so other code can read them without this instance.
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Installment.Application.Contracts.Common;

public class InstallmentRuleScopeManager : IManagerLoader
{
    public const string All = "All";
    public const string Product = "Product";
    public const string ProductGroup = "ProductGroup";
    public const string ProductBrand = "ProductBrand";

    /// <summary>
    /// Both lists stay null until the first Load. Load clears and refills an existing list instead
    /// of replacing it, so any list assigned through a setter is emptied and refilled too.
    /// </summary>
    private List<CodeDisplayName<string>> installmentRuleScopes;
    private List<CodeDisplayName<string>> installmentRuleScopeFilters;

    /// <summary>
    /// Resolved from HostManager on every access rather than stored, so each lookup in Load uses
    /// the translation source the host provides at that moment.
    /// </summary>
    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    public List<CodeDisplayName<string>> InstallmentRuleScopes
    {
        get
        {
            if (installmentRuleScopes == null)
                Load();
            return installmentRuleScopes;
        }
        set => installmentRuleScopes = value;
    }

    public List<CodeDisplayName<string>> InstallmentRuleScopeFilters
    {
        get
        {
            if (installmentRuleScopeFilters == null)
                Load();
            return installmentRuleScopeFilters;
        }
        set => installmentRuleScopeFilters = value;
    }

    public InstallmentRuleScopeManager()
    {
        // Subscribing here means every instance reloads both lists whenever the culture manager
        // raises Changed.
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        if (installmentRuleScopes == null)
            installmentRuleScopes = [];
        installmentRuleScopes.Clear();
        installmentRuleScopes.Add(new CodeDisplayName<string>(All, L["InstallmentRuleScope_All"], true));
        installmentRuleScopes.Add(new CodeDisplayName<string>(Product, L["InstallmentRuleScope_Product"], true));
        installmentRuleScopes.Add(new CodeDisplayName<string>(ProductGroup, L["InstallmentRuleScope_ProductGroup"], true));
        installmentRuleScopes.Add(new CodeDisplayName<string>(ProductBrand, L["InstallmentRuleScope_ProductBrand"], true));

        if (installmentRuleScopeFilters == null)
            installmentRuleScopeFilters = [];
        installmentRuleScopeFilters.Clear();
        // The empty code stands for no scope filter. L[All] looks up the key "All", the same key
        // the other managers use for this entry.
        installmentRuleScopeFilters.Add(new CodeDisplayName<string>("", L[All], true));
        installmentRuleScopeFilters.AddRange(installmentRuleScopes);

        VariablesCache.Instance.Set("InstallmentRuleScopes", installmentRuleScopes);
        VariablesCache.Instance.Set("InstallmentRuleScopeFilters", installmentRuleScopeFilters);
    }
}
