/*
 * Keeps a localized list of the ten fixed legal-entity codes, each paired with the translation
 * found under "CustomerLegalEntityType_" plus the code. The list is filled lazily on the first
 * read of CustomerLegalEntityTypes and refilled whenever the culture manager raises Changed. Each
 * fill also publishes the list to VariablesCache under "CustomerLegalEntityTypes". The static All
 * and IsValid work on the raw codes, so they need no instance and no loaded list.
 */
using Obmerio.Core.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;

public class CustomerLegalEntityTypeManager : IManagerLoader
{
    private ITranslationSource L =>
        HostManager.GetRequiredService<ITranslationSource>();

    private ICultureManager CultureManager =>
        HostManager.GetRequiredService<ICultureManager>();

    /// <summary>
    /// Null until the first Load; after that, Load reuses whatever instance is stored here.
    /// </summary>
    private List<CodeDisplayName<string>> customerLegalEntityTypes;

    public List<CodeDisplayName<string>> CustomerLegalEntityTypes
    {
        get
        {
            if (customerLegalEntityTypes == null)
            {
                Load();
            }
            return customerLegalEntityTypes;
        }
        set
        {
            customerLegalEntityTypes = value;
        }
    }

    public CustomerLegalEntityTypeManager()
    {
        // Ties the refresh of the list to culture switches, so the labels follow the active
        // language.
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        if (customerLegalEntityTypes == null)
        {
            customerLegalEntityTypes = new List<CodeDisplayName<string>>();
        }

        // Clearing instead of replacing keeps the same list object, so callers that already hold
        // it see the new labels; the order of All sets the display order.
        customerLegalEntityTypes.Clear();

        foreach (var value in All)
        {
            customerLegalEntityTypes.Add(new CodeDisplayName<string>(value, L["CustomerLegalEntityType_" + value], true));
        }
        VariablesCache.Instance.Set("CustomerLegalEntityTypes", customerLegalEntityTypes);
    }

    public const string SoleProprietorship = "SoleProprietorship";
    public const string LimitedCompany = "LimitedCompany";
    public const string JointStockCompany = "JointStockCompany";
    public const string CollectiveCompany = "CollectiveCompany";
    public const string CommanditeCompany = "CommanditeCompany";
    public const string Cooperative = "Cooperative";
    public const string Association = "Association";
    public const string Foundation = "Foundation";
    public const string PublicInstitution = "PublicInstitution";
    public const string Other = "Other";

    public static IReadOnlyList<string> All { get; } = [
        SoleProprietorship,
        LimitedCompany,
        JointStockCompany,
        CollectiveCompany,
        CommanditeCompany,
        Cooperative,
        Association,
        Foundation,
        PublicInstitution,
        Other
    ];

    public static bool IsValid(string customerLegalEntityType)
    {
        // Ordinal, case-sensitive match on codes, not labels: "LimitedCompany" passes, while
        // "limitedcompany" and null both return false.
        return All.Any(x => string.Equals(x, customerLegalEntityType, StringComparison.Ordinal));
    }

}
