/*
 * Builds two localized lists for the NaturalPerson and LegalEntity codes: a plain list and a
 * filter list that starts with an "All" entry carrying an empty code. Either getter runs Load when
 * its field is null, and Load rebuilds both lists together, reusing existing instances. It then
 * publishes both to VariablesCache. A culture change reloads both lists, so the labels follow the
 * new language.
 */
using Obmerio.Core.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;

public class CustomerLegalTypeManager : IManagerLoader
{
    private ITranslationSource L =>
        HostManager.GetRequiredService<ITranslationSource>();

    private ICultureManager CultureManager =>
        HostManager.GetRequiredService<ICultureManager>();

    private List<CodeDisplayName<string>> customerLegalTypes;
    private List<CodeDisplayName<string>> customerLegalTypeFilters;

    public List<CodeDisplayName<string>> CustomerLegalTypes
    {
        get
        {
            if (customerLegalTypes == null)
            {
                Load();
            }
            return customerLegalTypes;
        }
        set
        {
            customerLegalTypes = value;
        }
    }

    public List<CodeDisplayName<string>> CustomerLegalTypeFilters
    {
        get
        {
            if (customerLegalTypeFilters == null)
            {
                Load();
            }
            return customerLegalTypeFilters;
        }
        set
        {
            customerLegalTypeFilters = value;
        }
    }

    public const string NaturalPerson = "NaturalPerson";
    public const string LegalEntity = "LegalEntity";

    public CustomerLegalTypeManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        if (customerLegalTypes == null)
        {
            customerLegalTypes = new List<CodeDisplayName<string>>();
        }
        customerLegalTypes.Clear();
        customerLegalTypes.Add(new CodeDisplayName<string>(NaturalPerson, L["CustomerLegalType_NaturalPerson"], true));
        customerLegalTypes.Add(new CodeDisplayName<string>(LegalEntity, L["CustomerLegalType_LegalEntity"], true));

        if (customerLegalTypeFilters == null)
        {
            customerLegalTypeFilters = new List<CodeDisplayName<string>>();
        }
        customerLegalTypeFilters.Clear();
        // The empty code stands for no filtering; with the two types, the filter list holds three
        // entries: "", NaturalPerson and LegalEntity, in that order.
        customerLegalTypeFilters.Add(new CodeDisplayName<string>("", L["All"], true));
        // Copies the same entry objects, so both lists share them; this must come after the
        // rebuild of customerLegalTypes above, or the filters would copy stale or missing entries.
        customerLegalTypeFilters.AddRange(customerLegalTypes);

        VariablesCache.Instance.Set("CustomerLegalTypes", customerLegalTypes);
        VariablesCache.Instance.Set("CustomerLegalTypeFilters", customerLegalTypeFilters);
    }

    public bool IsValid(string customerLegalTypeName)
    {
        if (string.IsNullOrEmpty(customerLegalTypeName))
        {
            return false;
        }

        // Matches against translated display names in the current language, not the codes, and
        // lowercases both sides with the current culture; the field is read directly, so Load must
        // already have run.
        var found = this.customerLegalTypes.Any(w => w.DisplayName.ToLower() == customerLegalTypeName.ToLower());
        return found;
    }
}
