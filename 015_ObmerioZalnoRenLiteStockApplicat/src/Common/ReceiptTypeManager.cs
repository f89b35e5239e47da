/*
 * Builds the localized list of receipt types and derives from it stock and customer subsets, each
 * also offered as a filter list that starts with an "All" entry. Grouping is by the one-letter
 * Type: "S" and "I" are stock, "M" is customer, and "C" items appear only in the full lists. Every
 * public list getter calls Load the first time any is read, and a culture change reruns Load so
 * display names follow the new language. Each Load also publishes all six lists to VariablesCache
 * under their property names.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Stock.Application.Contracts.Common;

public class ReceiptTypeManager : IManagerLoader
{
    private ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();
    private ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    /// <summary>
    /// Type letters selecting which receipt types Load puts into the stock lists.
    /// </summary>
    private List<String> stockDocumentTypes = ["S", "I"];
    private List<String> customerDocumentTypes = ["M"];
    private List<ReceiptTypeItem> receiptTypes;
    /// <summary>
    /// Every getter tests only receiptTypes, so assigning one of the other lists does not trigger a
    /// reload.
    /// </summary>
    public List<ReceiptTypeItem> ReceiptTypes { get { if (receiptTypes == null) Load(); return receiptTypes; } set => receiptTypes = value; }
    private List<ReceiptTypeItem> receiptTypesFilter;
    public List<ReceiptTypeItem> ReceiptTypesFilter { get { if (receiptTypes == null) Load(); return receiptTypesFilter; } set => receiptTypesFilter = value; }
    private List<ReceiptTypeItem> stockTypes;
    public List<ReceiptTypeItem> StockTypes { get { if (receiptTypes == null) Load(); return stockTypes; } set => stockTypes = value; }
    private List<ReceiptTypeItem> stockTypesFilter;
    public List<ReceiptTypeItem> StockTypesFilter { get { if (receiptTypes == null) Load(); return stockTypesFilter; } set => stockTypesFilter = value; }
    private List<ReceiptTypeItem> customerTransactionTypes;
    public List<ReceiptTypeItem> CustomerTransactionTypes { get { if (receiptTypes == null) Load(); return customerTransactionTypes; } set => customerTransactionTypes = value; }
    private List<ReceiptTypeItem> customerTransactionTypesFilter;
    public List<ReceiptTypeItem> CustomerTransactionTypesFilter { get { if (receiptTypes == null) Load(); return customerTransactionTypesFilter; } set => customerTransactionTypesFilter = value; }

    /// <summary>
    /// Load is not called here; the first getter read does it, and later culture changes redo it.
    /// </summary>
    public ReceiptTypeManager()
    {
        CultureManager.Changed += Culture_Changed;
    }

    private void Culture_Changed(object sender, EventArgs e)
    {
        Load();
    }

    public void Load()
    {
        // The same list instance is cleared and refilled, so anyone holding ReceiptTypes sees the
        // new names. The derived lists below are new instances on every call.
        if (receiptTypes == null) receiptTypes = [];
        receiptTypes.Clear();
        receiptTypes.Add(new ReceiptTypeItem { Type = "I", DisplayName = L["ReceiptType_PurchaseReturnInvoice"], Code = "PurchaseReturnInvoice" });
        receiptTypes.Add(new ReceiptTypeItem { Type = "M", DisplayName = L["ReceiptType_Debt"], Code = "Debt" });
        receiptTypes.Add(new ReceiptTypeItem { Type = "I", DisplayName = L["ReceiptType_SalesInvoice"], Code = "SalesInvoice" });
        receiptTypes.Add(new ReceiptTypeItem { Type = "S", DisplayName = L["ReceiptType_TemporaryPurchaseInvoice"], Code = "TemporaryPurchaseInvoice" });
        receiptTypes.Add(new ReceiptTypeItem { Type = "C", DisplayName = L["ReceiptType_CaseCollection"], Code = "CaseCollection" });
        receiptTypes.Add(new ReceiptTypeItem { Type = "S", DisplayName = L["ReceiptType_TemporarySalesInvoice"], Code = "TemporarySalesInvoice" });
        receiptTypes.Add(new ReceiptTypeItem { Type = "C", DisplayName = L["ReceiptType_CasePayment"], Code = "CasePayment" });
        receiptTypes.Add(new ReceiptTypeItem { Type = "I", DisplayName = L["ReceiptType_PurchaseInvoice"], Code = "PurchaseInvoice" });
        receiptTypes.Add(new ReceiptTypeItem { Type = "M", DisplayName = L["ReceiptType_Receivable"], Code = "Receivable" });
        receiptTypes.Add(new ReceiptTypeItem { Type = "I", DisplayName = L["ReceiptType_SalesReturnInvoice"], Code = "SalesReturnInvoice" });


        // The "All" entry has an empty Code and no Type, so it is never picked up by the type
        // filters. With the ten items above this list has 11 entries.
        receiptTypesFilter = new[] { new ReceiptTypeItem { Code = "", DisplayName = L["All"] } }.Concat(receiptTypes).ToList();

        // Six items match "S" or "I" (two S, four I), so StockTypes has 6 entries and
        // StockTypesFilter has 7. Both lists share the same item objects.
        stockTypes = receiptTypes.Where(w => stockDocumentTypes.Contains(w.Type)).ToList();
        stockTypesFilter = new List<ReceiptTypeItem>() { new ReceiptTypeItem { Code = "", DisplayName = L["All"] } };
        stockTypesFilter.AddRange(receiptTypes.Where(w => stockDocumentTypes.Contains(w.Type)));

        customerTransactionTypesFilter = new List<ReceiptTypeItem>() { new ReceiptTypeItem { Code = "", DisplayName = L["All"] } };
        customerTransactionTypesFilter.AddRange(receiptTypes.Where(w => customerDocumentTypes.Contains(w.Type)));

        // Two "M" items match, giving 2 customer types and 3 entries in the customer filter.
        customerTransactionTypes = receiptTypes.Where(w => customerDocumentTypes.Contains(w.Type)).ToList();

        // The cache is overwritten on each Load, so after a culture change it holds the fresh
        // lists.
        VariablesCache.Instance.Set("ReceiptTypes", receiptTypes);
        VariablesCache.Instance.Set("ReceiptTypesFilter", receiptTypesFilter);

        VariablesCache.Instance.Set("StockTypes", stockTypes);
        VariablesCache.Instance.Set("StockTypesFilter", stockTypesFilter);

        VariablesCache.Instance.Set("CustomerTransactionTypes", customerTransactionTypes);
        VariablesCache.Instance.Set("CustomerTransactionTypesFilter", customerTransactionTypesFilter);
    }

    /// <summary>
    /// Matches on DisplayName rather than Code, ignoring case, so the result depends on the current
    /// culture. It reads the field directly and relies on Load having already run.
    /// </summary>
    public bool IsValid(string receiptTypeName)
    {
        if (String.IsNullOrEmpty(receiptTypeName)) return false;

        return receiptTypes.Any(w => w.DisplayName.ToLower() == receiptTypeName.ToLower());
    }
}
