/*
 * Builds the localized list of case transaction types, a filter list led by an "All" entry, and
 * the customer-only subset, and rebuilds them whenever the culture changes. Each getter runs Load
 * on first read if its list is still null. Load also publishes all three lists to VariablesCache
 * under fixed keys. The main and filter lists are cleared and refilled in place, whereas the
 * customer subset is replaced by a new list.
 */
using Obmerio.Core.Common;

namespace Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Common;

public class CaseTransactionTypeManager : IManagerLoader
{
    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    /// <summary>
    /// Assigning null here makes the next read run Load again.
    /// </summary>
    public List<CaseTransactionTypeItem> TransactionTypes
    {
        get
        {
            if (transactionTypes == null)
            {
                Load();
            }

            return transactionTypes;
        }
        set => transactionTypes = value;
    }

    public List<CaseTransactionTypeItem> TransactionTypeFilters
    {
        get
        {
            if (transactionTypeFilters == null)
            {
                Load();
            }

            return transactionTypeFilters;
        }
        set => transactionTypeFilters = value;
    }

    /// <summary>
    /// Built from transactionTypes on every Load, so a reference to an earlier subset keeps the
    /// item objects with the previous culture's labels.
    /// </summary>
    public List<CaseTransactionTypeItem> TransactionTypesOfCustomer
    {
        get
        {
            if (transactionTypesOfCustomer == null)
            {
                Load();
            }

            return transactionTypesOfCustomer;
        }
    }

    /// <summary>
    /// Field initializers run before the constructor, so HostManager must already supply
    /// ITranslationSource and ICultureManager when the manager is created.
    /// </summary>
    ITranslationSource L = HostManager.GetRequiredService<ITranslationSource>();
    List<CaseTransactionTypeItem> transactionTypes;
    List<CaseTransactionTypeItem> transactionTypeFilters;
    List<CaseTransactionTypeItem> transactionTypesOfCustomer;

    public CaseTransactionTypeManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object sender, EventArgs e)
    {
        Load();
    }

    /// <summary>
    /// Exactly four types are added, each labelled with the current culture's translation.
    /// </summary>
    public void Load()
    {
        if (transactionTypes == null)
        {
            transactionTypes = [];
        }

        // Clearing keeps the same list object, so any holder of it sees the refreshed items.
        transactionTypes.Clear();

        transactionTypes.Add(new CaseTransactionTypeItem
        {
            Type = "M",
            DisplayName = L["CaseTransactionType_Collection"],
            Code = "Collection",
        });

        transactionTypes.Add(new CaseTransactionTypeItem
        {
            Type = "",
            DisplayName = L["CaseTransactionType_Expense"],
            Code = "Expense"
        });

        transactionTypes.Add(new CaseTransactionTypeItem
        {
            Type = "M",
            DisplayName = L["CaseTransactionType_Payment"],
            Code = "Payment"
        });

        transactionTypes.Add(new CaseTransactionTypeItem
        {
            Type = "",
            DisplayName = L["CaseTransactionType_Transfer"],
            Code = "Transfer"
        });




        if (transactionTypeFilters == null)
        {
            transactionTypeFilters = [];
        }

        transactionTypeFilters.Clear();
        // An empty Code stands for no type filter. The four types follow it, giving five entries
        // in all.
        transactionTypeFilters.Add(new CaseTransactionTypeItem
        {
            DisplayName = L["All"],
            Code = "",
        });
        transactionTypeFilters.AddRange(transactionTypes);

        // Selects Collection and Payment, the two types with Type "M".
        transactionTypesOfCustomer = transactionTypes
            .Where(t => t.Type == "M")
            .ToList();

        VariablesCache.Instance.Set("TransactionTypes", transactionTypes);
        VariablesCache.Instance.Set("TransactionTypeFilters", transactionTypeFilters);
        VariablesCache.Instance.Set("TransactionTypesOfCustomer", transactionTypesOfCustomer);
    }

    /// <summary>
    /// Compares the name against the localized display names, not the codes, ignoring case with
    /// ToLower. For example, "payment" matches only if the current culture labels Payment that way.
    /// Null or empty input returns false.
    /// </summary>
    public bool IsValid(string transactionTypeName)
    {
        if (string.IsNullOrEmpty(transactionTypeName))
        {
            return false;
        }

        return transactionTypes.Any(w => w.DisplayName.ToLower() == transactionTypeName.ToLower());
    }

}
