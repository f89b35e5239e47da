/*
 * Holds the localized list of five customer type codes (Seller, Buyer, Employee, BuyerAndSeller,
 * Other) and a filter variant that prepends an "All" entry with an empty code. Both lists load
 * lazily through their getters, rebuild together in Load, and reload on each culture change. Load
 * reuses existing instances and writes both lists to VariablesCache. IsValid checks a display name
 * against the loaded list.
 */
using Obmerio.Core.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;

public class CustomerTypeManager : IManagerLoader
{
    private ITranslationSource L =>
           HostManager.GetRequiredService<ITranslationSource>();

    private ICultureManager CultureManager =>
           HostManager.GetRequiredService<ICultureManager>();

    /// <summary>
    /// Null until the first Load; after that, Load keeps refilling this same object.
    /// </summary>
    private List<CodeDisplayName<string>> customerTypes;

    public List<CodeDisplayName<string>> CustomerTypes
    {
        get
        {
            if (customerTypes == null)
            {
                Load();
            }
            return customerTypes;
        }
        set
        {
            customerTypes = value;
        }
    }

    private List<CodeDisplayName<string>> customerTypeFilters;

    public List<CodeDisplayName<string>> CustomerTypeFilters
    {
        get
        {
            if (customerTypeFilters == null)
            {
                Load();
            }
            return customerTypeFilters;
        }
        set
        {
            customerTypeFilters = value;
        }
    }

    public CustomerTypeManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        if (customerTypes == null)
        {
            customerTypes = new List<CodeDisplayName<string>>();
        }
        // Clear keeps the instance that was handed out earlier, so existing holders see the
        // refreshed labels.
        customerTypes.Clear();
        customerTypes.Add(new CodeDisplayName<string>("Seller", L["CustomerType_Seller"], true));
        customerTypes.Add(new CodeDisplayName<string>("Buyer", L["CustomerType_Buyer"], true));
        customerTypes.Add(new CodeDisplayName<string>("Employee", L["CustomerType_Employee"], true));
        customerTypes.Add(new CodeDisplayName<string>("BuyerAndSeller", L["CustomerType_BuyerAndSeller"], true));
        customerTypes.Add(new CodeDisplayName<string>("Other", L["CustomerType_Other"], true));

        if (customerTypeFilters == null)
        {
            customerTypeFilters = new List<CodeDisplayName<string>>();
        }
        customerTypeFilters.Clear();
        // Filters become six entries: "" with the "All" label, followed by the five types, which
        // share their objects with customerTypes.
        customerTypeFilters.Add(new CodeDisplayName<string>("", L["All"], true));
        customerTypeFilters.AddRange(customerTypes);

        VariablesCache.Instance.Set("CustomerTypes", customerTypes);
        VariablesCache.Instance.Set("CustomerTypeFilters", customerTypeFilters);
    }

    public bool IsValid(string customerTypeName)
    {
        if (string.IsNullOrEmpty(customerTypeName))
        {
            return false;
        }

        // Matches lowercased translated names rather than codes, so a valid name depends on the
        // current language; Load must have run first because the field is read directly.
        var found = customerTypes.Any(w => w.DisplayName.ToLower() == customerTypeName.ToLower());
        return found;
    }
}
