/*
 * Does for customer types what CustomerStatuManager does for statuses: a lazily filled list of
 * five types, Seller, Buyer, Employee, BuyerAndSeller and Other, each with a translated display
 * name, and a filter list led by an All entry with an empty code. A culture change calls
 * LoadCustomerTypeFilters, which reloads the type list first, so both lists get the new
 * translations.
 */
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Core.Common;

public class CustomerTypeManager
{
    private static List<CodeDisplayName<string>> customerType;
    private static List<CodeDisplayName<string>> customerTypeFilters;

    private static ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

    private static ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    public static List<CodeDisplayName<string>> CustomerType
    {
        get
        {
            if (customerType == null)
            {
                LoadCustomerType();
            }
            return customerType;
        }
        set
        {
            customerType = value;
        }
    }

    public static List<CodeDisplayName<string>> CustomerTypeFilters
    {
        get
        {
            if (customerTypeFilters == null)
            {
                LoadCustomerTypeFilters();
            }
            return customerTypeFilters;
        }
        set
        {
            customerTypeFilters = value;
        }
    }

    static CustomerTypeManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private static void Culture_Changed(object sender, System.EventArgs e)
    {
        LoadCustomerTypeFilters();
    }

    /// <summary>
    /// LoadCustomerType runs first so the filter copies freshly built items; afterwards the filter
    /// list has six entries, All followed by the five types in load order.
    /// </summary>
    public static void LoadCustomerTypeFilters()
    {
        LoadCustomerType();
        if (customerTypeFilters == null)
        {
            customerTypeFilters = new List<CodeDisplayName<string>>();
        }
        customerTypeFilters.Clear();
        customerTypeFilters.Add(new CodeDisplayName<string>("", L["All"], true));
        customerTypeFilters.AddRange(customerType);
    }

    public static void LoadCustomerType()
    {
        if (customerType == null)
        {
            customerType = new List<CodeDisplayName<string>>();
        }
        customerType.Clear();
        customerType.Add(new CodeDisplayName<string>("Seller", L["CustomerType_Seller"], true));
        customerType.Add(new CodeDisplayName<string>("Buyer", L["CustomerType_Buyer"], true));
        customerType.Add(new CodeDisplayName<string>("Employee", L["CustomerType_Employee"], true));
        customerType.Add(new CodeDisplayName<string>("BuyerAndSeller", L["CustomerType_BuyerAndSeller"], true));
        customerType.Add(new CodeDisplayName<string>("Other", L["CustomerType_Other"], true));
    }

    public static bool IsValid(string customerTypeName)
    {
        if (string.IsNullOrEmpty(customerTypeName))
        {
            return false;
        }
        // Matches on the translated display name with ToLower on both sides, so a code such as
        // Seller passes only when it equals the translation. Null or empty names give false, and
        // the field must have been loaded beforehand.
        return customerType.Any((CodeDisplayName<string> w) => w.DisplayName.ToLower() == customerTypeName.ToLower());
    }
}
