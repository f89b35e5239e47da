/*
 * Builds two shared, lazily filled lists of customer statuses: the five statuses, with codes equal
 * to the CustomerStatu enum names and translated display names, and a filter list that puts an All
 * entry with an empty code ahead of them. A culture change reloads the filter list, which first
 * reloads the status list, so both pick up new translations. IsValid checks a name against the
 * status list.
 */
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Core.Common;

public class CustomerStatuManager
{
    private static List<CodeDisplayName<string>> customerStatu;
    private static List<CodeDisplayName<string>> customerStatuFilters;

    private static ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

    private static ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    public static List<CodeDisplayName<string>> CustomerStatu
    {
        get
        {
            if (customerStatu == null)
            {
                LoadCustomerStatu();
            }
            return customerStatu;
        }
        set
        {
            customerStatu = value;
        }
    }

    public static List<CodeDisplayName<string>> CustomerStatuFilters
    {
        get
        {
            if (customerStatuFilters == null)
            {
                LoadCustomerStatuFilters();
            }
            return customerStatuFilters;
        }
        set
        {
            customerStatuFilters = value;
        }
    }

    static CustomerStatuManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private static void Culture_Changed(object sender, System.EventArgs e)
    {
        LoadCustomerStatuFilters();
    }

    public static void LoadCustomerStatuFilters()
    {
        LoadCustomerStatu();
        if (customerStatuFilters == null)
        {
            customerStatuFilters = new List<CodeDisplayName<string>>();
        }
        customerStatuFilters.Clear();
        customerStatuFilters.Add(new CodeDisplayName<string>("", L["All"], true));
        // Adds the same item objects held in customerStatu; a later call to LoadCustomerStatu
        // alone builds new items, leaving this list with the old ones until it is reloaded too.
        customerStatuFilters.AddRange(customerStatu);
    }

    public static void LoadCustomerStatu()
    {
        if (customerStatu == null)
        {
            customerStatu = new List<CodeDisplayName<string>>();
        }
        customerStatu.Clear();
        customerStatu.Add(new CodeDisplayName<string>("Passive", L["CustomerStatu_Passive"], true));
        customerStatu.Add(new CodeDisplayName<string>("Active", L["CustomerStatu_Active"], true));
        customerStatu.Add(new CodeDisplayName<string>("InWhiteList", L["CustomerStatu_InWhiteList"], true));
        customerStatu.Add(new CodeDisplayName<string>("InGrayList", L["CustomerStatu_InGrayList"], true));
        customerStatu.Add(new CodeDisplayName<string>("InBlackList", L["CustomerStatu_InBlackList"], true));
    }

    public static bool IsValid(string customerStatuName)
    {
        if (string.IsNullOrEmpty(customerStatuName))
        {
            return false;
        }
        // Compares translated display names, not codes, ignoring case: if
        // L["CustomerStatu_Active"] gives "Active", both "active" and "ACTIVE" pass. It reads the
        // field rather than the property, so the list must already be loaded.
        return customerStatu.Any((CodeDisplayName<string> w) => w.DisplayName.ToLower() == customerStatuName.ToLower());
    }
}
