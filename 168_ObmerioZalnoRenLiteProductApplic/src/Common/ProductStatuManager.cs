/*
 * Builds and caches the localized product status choices (Draft, Active, Passive) and a filter
 * list that puts an "All" entry with an empty code first. Either getter loads both lists on first
 * read. A culture change reloads them so their display names follow the current language. Load
 * clears and refills the existing list objects instead of replacing them, so callers holding a
 * reference see the new names. It also stores both lists in VariablesCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Common;

public class ProductStatuManager : IManagerLoader
{
    private List<CodeDisplayName<string>> productStatu;
    private List<CodeDisplayName<string>> productStatuFilters;

    /// <summary>
    /// Resolved from HostManager on every access rather than stored in a field.
    /// </summary>
    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    public List<CodeDisplayName<string>> ProductStatu
    {
        get
        {
            if (productStatu == null)
            {
                Load();
            }

            return productStatu;
        }
        set => productStatu = value;
    }

    public List<CodeDisplayName<string>> ProductStatuFilters
    {
        get
        {
            if (productStatuFilters == null)
            {
                Load();
            }

            return productStatuFilters;
        }
        set => productStatuFilters = value;
    }

    public ProductStatuManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        if (productStatu == null)
        {
            productStatu = new List<CodeDisplayName<string>>();
        }

        productStatu.Clear();
        productStatu.Add(new CodeDisplayName<string>("Draft", L["ProductStatu_Draft"], true));
        productStatu.Add(new CodeDisplayName<string>("Active", L["ProductStatu_Active"], true));
        productStatu.Add(new CodeDisplayName<string>("Passive", L["ProductStatu_Passive"], true));

        if (productStatuFilters == null)
        {
            productStatuFilters = new List<CodeDisplayName<string>>();
        }

        productStatuFilters.Clear();
        // The empty code stands for no status filter, so after Load the filter list holds four
        // entries, with this one first.
        productStatuFilters.Add(new CodeDisplayName<string>("", L["All"], true));
        productStatuFilters.AddRange(productStatu);

        VariablesCache.Instance.Set("ProductStatu", productStatu);
        VariablesCache.Instance.Set("ProductStatuFilters", productStatuFilters);
    }

    /// <summary>
    /// Compares against the translated display name, not the code, and ignores case through
    /// ToLower. Null or empty input returns false. It reads the field directly, so Load or one of
    /// the getters must have run first.
    /// </summary>
    public bool IsValid(string productStatuName)
    {
        if (string.IsNullOrEmpty(productStatuName))
        {
            return false;
        }

        return productStatu.Any((CodeDisplayName<string> w) => w.DisplayName.ToLower() == productStatuName.ToLower());
    }
}
