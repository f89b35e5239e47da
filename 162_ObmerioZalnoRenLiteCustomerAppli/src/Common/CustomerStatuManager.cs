/*
 * Maintains the localized list of the five customer status codes, from Passive to InBlackList,
 * plus a filter list headed by an "All" entry with an empty code. Reading either property loads
 * both lists when its field is null, and a culture change reloads them with fresh translations.
 * Load reuses existing list instances and writes both lists to VariablesCache after every rebuild.
 * IsValid checks a name against the loaded display names.
 */
using Obmerio.Core.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;

public class CustomerStatuManager : IManagerLoader
{
    private ITranslationSource L =>
           HostManager.GetRequiredService<ITranslationSource>();

    private ICultureManager CultureManager =>
           HostManager.GetRequiredService<ICultureManager>();

    /// <summary>
    /// Holds five entries once Load has run; its getter triggers that first load.
    /// </summary>
    private List<CodeDisplayName<string>> customerStatu;
    public List<CodeDisplayName<string>> CustomerStatu
    {
        get
        {
            if (customerStatu == null)
            {
                Load();
            }
            return customerStatu;
        }
        set
        {
            customerStatu = value;
        }
    }

    private List<CodeDisplayName<string>> customerStatuFilters;

    public List<CodeDisplayName<string>> CustomerStatuFilters
    {
        get
        {
            if (customerStatuFilters == null)
            {
                Load();
            }
            return customerStatuFilters;
        }
        set
        {
            customerStatuFilters = value;
        }
    }

    public CustomerStatuManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        if (customerStatu == null)
        {
            customerStatu = new List<CodeDisplayName<string>>();
        }
        // Clearing the existing instance keeps references handed out earlier valid, and they pick
        // up new labels.
        customerStatu.Clear();
        customerStatu.Add(new CodeDisplayName<string>("Passive", L["CustomerStatu_Passive"], true));
        customerStatu.Add(new CodeDisplayName<string>("Active", L["CustomerStatu_Active"], true));
        customerStatu.Add(new CodeDisplayName<string>("InWhiteList", L["CustomerStatu_InWhiteList"], true));
        customerStatu.Add(new CodeDisplayName<string>("InGrayList", L["CustomerStatu_InGrayList"], true));
        customerStatu.Add(new CodeDisplayName<string>("InBlackList", L["CustomerStatu_InBlackList"], true));

        if (customerStatuFilters == null)
        {
            customerStatuFilters = new List<CodeDisplayName<string>>();
        }
        customerStatuFilters.Clear();
        customerStatuFilters.Add(new CodeDisplayName<string>("", L["All"], true));
        // The filter list ends with six entries: the empty-code "All" first, then the five
        // statuses in the order above, sharing the same entry objects.
        customerStatuFilters.AddRange(customerStatu);

        // Both keys are refreshed on every Load, including the ones triggered by a culture change.
        VariablesCache.Instance.Set("CustomerStatu", customerStatu);
        VariablesCache.Instance.Set<List<CodeDisplayName<string>>>("CustomerStatuFilters", customerStatuFilters);
    }

    public bool IsValid(string customerStatuName)
    {
        if (string.IsNullOrEmpty(customerStatuName))
        {
            return false;
        }

        // Compares display names, not codes, case-insensitively under the current culture; a null
        // or empty name has already returned false, and the field must be loaded beforehand.
        var found = customerStatu.Any(w => w.DisplayName.ToLower() == customerStatuName.ToLower());
        return found;
    }
}
