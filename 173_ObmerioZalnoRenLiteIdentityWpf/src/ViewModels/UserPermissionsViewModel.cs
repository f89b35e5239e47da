/*
 * Presents one user's per-feature permission flags as bindable booleans and moves them to and from
 * a permission service, matching flags to stored records by name. LoadAsync fetches every
 * permission record, keeps those that belong to the given user and have a non-blank name, and sets
 * each property from the record whose name matches, using false when there is none. SaveAsync
 * fetches the records again, builds its own lookup by name, and for every property updates a
 * record whose flag differs, adds a record when none exists, or leaves a matching record alone.
 * SetAll sets every flag at once, and LoadAsync uses it when there is no user or no data. The name
 * strings in LoadAsync and SaveAsync must match each other and the stored names exactly, because
 * both lookups use ordinal comparison.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.UserPermissions;
using System.Collections.Generic;
using System.Linq;

namespace Obmerio.ZalnoRen.Lite.Identity.Wpf.ViewModels;

/// <summary>
/// Holds 77 permission flags, each a private bool with a public property, plus one name-keyed
/// lookup. Nothing here talks to the service until LoadAsync or SaveAsync is called, so a new
/// instance shows every flag as false.
/// </summary>
public class UserPermissionsViewModel : Obmerio.Core.ViewModels.BindableBase
{
    /// <summary>
    /// Backing fields for the flag properties. Each starts false and changes only through its
    /// property, which LoadAsync, SetAll and bound controls all use.
    /// </summary>
    private bool adjustments;

    private bool tools;

    private bool products;

    private bool productBrands;

    private bool productGroups;

    private bool customerGroups;

    private bool customers;

    private bool customerTransactions;

    private bool users;

    private bool caseDefinitions;

    private bool caseTransactions;

    private bool rollbackInstallmentCollection;

    private bool retailSales;

    private bool invoices;

    private bool salesReports;

    private bool reminders;

    private bool notes;

    private bool contacts;

    private bool upgrade;

    private bool addInvoice;

    private bool editInvoice;

    private bool deleteInvoice;

    private bool printInvoice;

    private bool deleteRow;

    private bool modifyPrice;

    private bool applyDiscount;

    private bool price1Price2;

    private bool layouts;

    private bool layoutManagement;

    private bool migrations;

    private bool caseTransactionGroups;

    private bool files;

    private bool fileGroups;

    private bool translations;

    private bool zReports;

    private bool analyzes;

    private bool stockStatus;

    private bool analyzeProductGroupSales;

    private bool analyzeProductGroupBusinessAmountTotals;

    private bool analyzeProductBrandSales;

    private bool analyzeProductBrandBusinessAmountTotals;

    private bool analyzeCaseActions;

    private bool analyzeProductSales;

    private bool analyzeCustomerTotals;

    private bool analyzeBusinessTotals;

    private bool analyzeBankTransactions;

    private bool analyzeBankAccountBalances;

    private bool analyzeInstallmentCollectionAnalysis;

    private bool analyzeSalesTrendAnalysis;

    private bool analyzeSalesReportAnalysis;

    private bool analyzePurchaseReportAnalysis;

    private bool analyzeProductProfitMarginAnalysis;

    private bool installmentPlans;

    private bool addInstallment;

    private bool editInstallment;

    private bool deleteInstallment;

    private bool duplicateInstallment;

    private bool installmentRules;

    private bool installmentRuleOptions;

    private bool campaigns;

    private bool campaignStandardList;

    private bool banks;

    private bool bankBranches;

    private bool bankAccounts;

    private bool bankTransactions;

    private bool bankTransfers;

    private bool reconcileBankTransaction;

    private bool cancelBankTransaction;

    private bool reverseBankTransaction;

    private bool cancelBankTransfer;

    private bool reverseBankTransfer;

    private bool provinces;

    private bool districts;

    private bool warehouseDefinitions;

    private bool stockDocuments;

    private bool warehouseStockBalance;

    private bool warehouseTransferHistory;

    /// <summary>
    /// Resolved from HostManager on every access instead of being stored in a field. Each
    /// GetAllAsync, UpdateAsync and AddAsync call below therefore does its own service lookup, and
    /// that lookup happens again for each flag that Upsert writes.
    /// </summary>
    private IUserPermissionAppService dataService => HostManager.GetRequiredService<IUserPermissionAppService>();

    /// <summary>
    /// Filled by LoadAsync and read only by ReadBool. Ordinal comparison makes "Tools" and "tools"
    /// different keys, so a stored name whose case differs loads as false. SaveAsync does not read
    /// this dictionary and builds its own from fresh data.
    /// </summary>
    private readonly Dictionary<string, UserPermissionDto> permissionsByName = new Dictionary<string, UserPermissionDto>(System.StringComparer.Ordinal);

    /// <summary>
    /// No setup is done here. The service is resolved lazily through dataService, and no flags are
    /// read until LoadAsync runs.
    /// </summary>
    public UserPermissionsViewModel()
    {
    }

    /// <summary>
    /// Every property from here to the end of the list follows the same pattern: the getter returns
    /// the field and the setter hands the field to SetProperty from the base class, so bound views
    /// go through that method. Each property name matches the string literal used for it in
    /// LoadAsync and SaveAsync. If one of those strings changes, existing records are orphaned: the
    /// flag loads as false, and the next save adds a second record under the new name.
    /// </summary>
    public bool Adjustments
    {
        get => adjustments;
        set
        {
            SetProperty(ref adjustments, value);
        }
    }

    public bool Tools
    {
        get => tools;
        set
        {
            SetProperty(ref tools, value);
        }
    }

    public bool Products
    {
        get => products;
        set
        {
            SetProperty(ref products, value);
        }
    }

    public bool ProductBrands
    {
        get => productBrands;
        set
        {
            SetProperty(ref productBrands, value);
        }
    }

    public bool ProductGroups
    {
        get => productGroups;
        set
        {
            SetProperty(ref productGroups, value);
        }
    }

    public bool CustomerGroups
    {
        get => customerGroups;
        set
        {
            SetProperty(ref customerGroups, value);
        }
    }

    public bool Customers
    {
        get => customers;
        set
        {
            SetProperty(ref customers, value);
        }
    }

    public bool CustomerTransactions
    {
        get => customerTransactions;
        set
        {
            SetProperty(ref customerTransactions, value);
        }
    }

    /// <summary>
    /// This flag is stored and loaded like every other one. Nothing in this class treats it
    /// specially or checks it before saving.
    /// </summary>
    public bool Users
    {
        get => users;
        set
        {
            SetProperty(ref users, value);
        }
    }

    public bool CaseDefinitions
    {
        get => caseDefinitions;
        set
        {
            SetProperty(ref caseDefinitions, value);
        }
    }

    public bool CaseTransactions
    {
        get => caseTransactions;
        set
        {
            SetProperty(ref caseTransactions, value);
        }
    }

    public bool RollbackInstallmentCollection
    {
        get => rollbackInstallmentCollection;
        set
        {
            SetProperty(ref rollbackInstallmentCollection, value);
        }
    }

    public bool RetailSales
    {
        get => retailSales;
        set
        {
            SetProperty(ref retailSales, value);
        }
    }

    public bool Invoices
    {
        get => invoices;
        set
        {
            SetProperty(ref invoices, value);
        }
    }

    public bool SalesReports
    {
        get => salesReports;
        set
        {
            SetProperty(ref salesReports, value);
        }
    }

    public bool Reminders
    {
        get => reminders;
        set
        {
            SetProperty(ref reminders, value);
        }
    }

    public bool Notes
    {
        get => notes;
        set
        {
            SetProperty(ref notes, value);
        }
    }

    public bool Contacts
    {
        get => contacts;
        set
        {
            SetProperty(ref contacts, value);
        }
    }

    public bool Upgrade
    {
        get => upgrade;
        set
        {
            SetProperty(ref upgrade, value);
        }
    }

    public bool AddInvoice
    {
        get => addInvoice;
        set
        {
            SetProperty(ref addInvoice, value);
        }
    }

    public bool EditInvoice
    {
        get => editInvoice;
        set
        {
            SetProperty(ref editInvoice, value);
        }
    }

    public bool DeleteInvoice
    {
        get => deleteInvoice;
        set
        {
            SetProperty(ref deleteInvoice, value);
        }
    }

    public bool PrintInvoice
    {
        get => printInvoice;
        set
        {
            SetProperty(ref printInvoice, value);
        }
    }

    public bool DeleteRow
    {
        get => deleteRow;
        set
        {
            SetProperty(ref deleteRow, value);
        }
    }

    public bool ModifyPrice
    {
        get => modifyPrice;
        set
        {
            SetProperty(ref modifyPrice, value);
        }
    }

    public bool ApplyDiscount
    {
        get => applyDiscount;
        set
        {
            SetProperty(ref applyDiscount, value);
        }
    }

    /// <summary>
    /// Used as it stands, under the same name in the load and save tables.
    /// </summary>
    public bool Price1Price2
    {
        get => price1Price2;
        set
        {
            SetProperty(ref price1Price2, value);
        }
    }

    public bool Layouts
    {
        get => layouts;
        set
        {
            SetProperty(ref layouts, value);
        }
    }

    public bool LayoutManagement
    {
        get => layoutManagement;
        set
        {
            SetProperty(ref layoutManagement, value);
        }
    }

    public bool Migrations
    {
        get => migrations;
        set
        {
            SetProperty(ref migrations, value);
        }
    }

    public bool CaseTransactionGroups
    {
        get => caseTransactionGroups;
        set
        {
            SetProperty(ref caseTransactionGroups, value);
        }
    }

    public bool Files
    {
        get => files;
        set
        {
            SetProperty(ref files, value);
        }
    }

    public bool FileGroups
    {
        get => fileGroups;
        set
        {
            SetProperty(ref fileGroups, value);
        }
    }

    public bool Translations
    {
        get => translations;
        set
        {
            SetProperty(ref translations, value);
        }
    }

    public bool ZReports
    {
        get => zReports;
        set
        {
            SetProperty(ref zReports, value);
        }
    }

    /// <summary>
    /// Stored as its own record, separate from the Analyze flags that follow. Setting or clearing
    /// it here does not change any of them, because nothing in this class ties flags together.
    /// </summary>
    public bool Analyzes
    {
        get => analyzes;
        set
        {
            SetProperty(ref analyzes, value);
        }
    }

    public bool StockStatus
    {
        get => stockStatus;
        set
        {
            SetProperty(ref stockStatus, value);
        }
    }

    /// <summary>
    /// The Analyze flags from here through AnalyzeProductProfitMarginAnalysis are independent
    /// booleans. Each has its own record name, with no grouping or inheritance between them.
    /// </summary>
    public bool AnalyzeProductGroupSales
    {
        get => analyzeProductGroupSales;
        set
        {
            SetProperty(ref analyzeProductGroupSales, value);
        }
    }

    public bool AnalyzeProductGroupBusinessAmountTotals
    {
        get => analyzeProductGroupBusinessAmountTotals;
        set
        {
            SetProperty(ref analyzeProductGroupBusinessAmountTotals, value);
        }
    }

    public bool AnalyzeProductBrandSales
    {
        get => analyzeProductBrandSales;
        set
        {
            SetProperty(ref analyzeProductBrandSales, value);
        }
    }

    public bool AnalyzeProductBrandBusinessAmountTotals
    {
        get => analyzeProductBrandBusinessAmountTotals;
        set
        {
            SetProperty(ref analyzeProductBrandBusinessAmountTotals, value);
        }
    }

    public bool AnalyzeCaseActions
    {
        get => analyzeCaseActions;
        set
        {
            SetProperty(ref analyzeCaseActions, value);
        }
    }

    public bool AnalyzeProductSales
    {
        get => analyzeProductSales;
        set
        {
            SetProperty(ref analyzeProductSales, value);
        }
    }

    public bool AnalyzeCustomerTotals
    {
        get => analyzeCustomerTotals;
        set
        {
            SetProperty(ref analyzeCustomerTotals, value);
        }
    }

    public bool AnalyzeBusinessTotals
    {
        get => analyzeBusinessTotals;
        set
        {
            SetProperty(ref analyzeBusinessTotals, value);
        }
    }

    public bool AnalyzeBankTransactions
    {
        get => analyzeBankTransactions;
        set
        {
            SetProperty(ref analyzeBankTransactions, value);
        }
    }

    public bool AnalyzeBankAccountBalances
    {
        get => analyzeBankAccountBalances;
        set
        {
            SetProperty(ref analyzeBankAccountBalances, value);
        }
    }

    public bool AnalyzeInstallmentCollectionAnalysis
    {
        get => analyzeInstallmentCollectionAnalysis;
        set
        {
            SetProperty(ref analyzeInstallmentCollectionAnalysis, value);
        }
    }

    public bool AnalyzeSalesTrendAnalysis
    {
        get => analyzeSalesTrendAnalysis;
        set
        {
            SetProperty(ref analyzeSalesTrendAnalysis, value);
        }
    }

    public bool AnalyzeSalesReportAnalysis
    {
        get => analyzeSalesReportAnalysis;
        set
        {
            SetProperty(ref analyzeSalesReportAnalysis, value);
        }
    }

    public bool AnalyzePurchaseReportAnalysis
    {
        get => analyzePurchaseReportAnalysis;
        set
        {
            SetProperty(ref analyzePurchaseReportAnalysis, value);
        }
    }

    public bool AnalyzeProductProfitMarginAnalysis
    {
        get => analyzeProductProfitMarginAnalysis;
        set
        {
            SetProperty(ref analyzeProductProfitMarginAnalysis, value);
        }
    }

    public bool InstallmentPlans
    {
        get => installmentPlans;
        set
        {
            SetProperty(ref installmentPlans, value);
        }
    }

    public bool AddInstallment
    {
        get => addInstallment;
        set
        {
            SetProperty(ref addInstallment, value);
        }
    }

    public bool EditInstallment
    {
        get => editInstallment;
        set
        {
            SetProperty(ref editInstallment, value);
        }
    }

    public bool DeleteInstallment
    {
        get => deleteInstallment;
        set
        {
            SetProperty(ref deleteInstallment, value);
        }
    }

    public bool DuplicateInstallment
    {
        get => duplicateInstallment;
        set
        {
            SetProperty(ref duplicateInstallment, value);
        }
    }

    public bool InstallmentRules
    {
        get => installmentRules;
        set
        {
            SetProperty(ref installmentRules, value);
        }
    }

    public bool InstallmentRuleOptions
    {
        get => installmentRuleOptions;
        set
        {
            SetProperty(ref installmentRuleOptions, value);
        }
    }

    public bool Campaigns
    {
        get => campaigns;
        set
        {
            SetProperty(ref campaigns, value);
        }
    }

    public bool CampaignStandardList
    {
        get => campaignStandardList;
        set
        {
            SetProperty(ref campaignStandardList, value);
        }
    }

    /// <summary>
    /// The bank flags, from Banks through ReverseBankTransfer, are stored one record each like all
    /// the others. Enabling BankTransactions does not imply or enable any of the cancel, reverse or
    /// reconcile flags.
    /// </summary>
    public bool Banks
    {
        get => banks;
        set
        {
            SetProperty(ref banks, value);
        }
    }

    public bool BankBranches
    {
        get => bankBranches;
        set
        {
            SetProperty(ref bankBranches, value);
        }
    }

    public bool BankAccounts
    {
        get => bankAccounts;
        set
        {
            SetProperty(ref bankAccounts, value);
        }
    }

    public bool BankTransactions
    {
        get => bankTransactions;
        set
        {
            SetProperty(ref bankTransactions, value);
        }
    }

    public bool BankTransfers
    {
        get => bankTransfers;
        set
        {
            SetProperty(ref bankTransfers, value);
        }
    }

    public bool ReconcileBankTransaction
    {
        get => reconcileBankTransaction;
        set
        {
            SetProperty(ref reconcileBankTransaction, value);
        }
    }

    public bool CancelBankTransaction
    {
        get => cancelBankTransaction;
        set
        {
            SetProperty(ref cancelBankTransaction, value);
        }
    }

    public bool ReverseBankTransaction
    {
        get => reverseBankTransaction;
        set
        {
            SetProperty(ref reverseBankTransaction, value);
        }
    }

    public bool CancelBankTransfer
    {
        get => cancelBankTransfer;
        set
        {
            SetProperty(ref cancelBankTransfer, value);
        }
    }

    public bool ReverseBankTransfer
    {
        get => reverseBankTransfer;
        set
        {
            SetProperty(ref reverseBankTransfer, value);
        }
    }

    public bool Provinces
    {
        get => provinces;
        set
        {
            SetProperty(ref provinces, value);
        }
    }

    public bool Districts
    {
        get => districts;
        set
        {
            SetProperty(ref districts, value);
        }
    }

    public bool WarehouseDefinitions
    {
        get => warehouseDefinitions;
        set
        {
            SetProperty(ref warehouseDefinitions, value);
        }
    }

    public bool StockDocuments
    {
        get => stockDocuments;
        set
        {
            SetProperty(ref stockDocuments, value);
        }
    }

    public bool WarehouseStockBalance
    {
        get => warehouseStockBalance;
        set
        {
            SetProperty(ref warehouseStockBalance, value);
        }
    }

    /// <summary>
    /// This is the last flag. Adding a new one takes a field, a property, a ReadBool line in
    /// LoadAsync, an Upsert line in SaveAsync and an assignment in SetAll. A flag left out of
    /// SaveAsync is never written, and one left out of LoadAsync keeps whatever value it had
    /// before.
    /// </summary>
    public bool WarehouseTransferHistory
    {
        get => warehouseTransferHistory;
        set
        {
            SetProperty(ref warehouseTransferHistory, value);
        }
    }

    /// <summary>
    /// Replaces every flag with the stored value for userId. Callers should await it before reading
    /// the flags, because the properties are only assigned after the fetch completes.
    /// </summary>
    public async System.Threading.Tasks.Task LoadAsync(System.Guid userId)
    {
        // Cleared first so that entries from a previously loaded user cannot feed ReadBool for
        // this one. This matters because both early returns below leave the dictionary empty.
        permissionsByName.Clear();

        // Guid.Empty is treated as "no user". Every flag becomes false and the service is not
        // called.
        if (userId == System.Guid.Empty)
        {
            SetAll(false);
            return;
        }

        // Fetches the records for all users in one call; the filtering to this user happens in
        // memory below.
        var response = await dataService.GetAllAsync();

        // When the response holds no data, every flag is set to false instead of keeping values
        // from an earlier load, and the lookup stays empty.
        if (!response.TryGetData(out List<UserPermissionDto> list))
        {
            SetAll(false);
            return;
        }

        // Records with a null, empty or whitespace name are skipped, because they could never
        // match any of the fixed names below.
        var filtered = list.Where(p => p.UserId == userId && !string.IsNullOrWhiteSpace(p.Name));

        foreach (var item in filtered)
        {
            // The indexer overwrites an earlier entry, so if this user has two records with the
            // same name, the one later in the list sets the flag. SaveAsync, by contrast, keeps
            // the first one.
            permissionsByName[item.Name] = item;
        }

        // Each property takes the stored IsAllowed for its name, or false when there is no record.
        // For example, if the user's only records are Tools = true and Products = false, then
        // Tools ends up true and the other 76 flags false. Each assignment goes through the
        // property setter.
        Adjustments = ReadBool("Adjustments", false);
        Tools = ReadBool("Tools", false);
        Products = ReadBool("Products", false);
        ProductBrands = ReadBool("ProductBrands", false);
        ProductGroups = ReadBool("ProductGroups", false);
        CustomerGroups = ReadBool("CustomerGroups", false);
        Customers = ReadBool("Customers", false);
        CustomerTransactions = ReadBool("CustomerTransactions", false);
        Users = ReadBool("Users", false);
        CaseDefinitions = ReadBool("CaseDefinitions", false);
        CaseTransactions = ReadBool("CaseTransactions", false);
        RollbackInstallmentCollection = ReadBool("RollbackInstallmentCollection", false);
        RetailSales = ReadBool("RetailSales", false);
        Invoices = ReadBool("Invoices", false);
        SalesReports = ReadBool("SalesReports", false);
        Reminders = ReadBool("Reminders", false);
        Notes = ReadBool("Notes", false);
        Contacts = ReadBool("Contacts", false);
        Upgrade = ReadBool("Upgrade", false);
        AddInvoice = ReadBool("AddInvoice", false);
        EditInvoice = ReadBool("EditInvoice", false);
        DeleteInvoice = ReadBool("DeleteInvoice", false);
        PrintInvoice = ReadBool("PrintInvoice", false);
        DeleteRow = ReadBool("DeleteRow", false);
        ModifyPrice = ReadBool("ModifyPrice", false);
        ApplyDiscount = ReadBool("ApplyDiscount", false);
        Price1Price2 = ReadBool("Price1Price2", false);
        Layouts = ReadBool("Layouts", false);
        LayoutManagement = ReadBool("LayoutManagement", false);
        Migrations = ReadBool("Migrations", false);
        CaseTransactionGroups = ReadBool("CaseTransactionGroups", false);
        Files = ReadBool("Files", false);
        FileGroups = ReadBool("FileGroups", false);
        Translations = ReadBool("Translations", false);
        ZReports = ReadBool("ZReports", false);
        // Read under its own name, separately from the Analyze names that follow.
        Analyzes = ReadBool("Analyzes", false);
        StockStatus = ReadBool("StockStatus", false);
        AnalyzeProductGroupSales = ReadBool("AnalyzeProductGroupSales", false);
        AnalyzeProductGroupBusinessAmountTotals = ReadBool("AnalyzeProductGroupBusinessAmountTotals", false);
        AnalyzeProductBrandSales = ReadBool("AnalyzeProductBrandSales", false);
        AnalyzeProductBrandBusinessAmountTotals = ReadBool("AnalyzeProductBrandBusinessAmountTotals", false);
        AnalyzeCaseActions = ReadBool("AnalyzeCaseActions", false);
        AnalyzeProductSales = ReadBool("AnalyzeProductSales", false);
        AnalyzeCustomerTotals = ReadBool("AnalyzeCustomerTotals", false);
        AnalyzeBusinessTotals = ReadBool("AnalyzeBusinessTotals", false);
        AnalyzeBankTransactions = ReadBool("AnalyzeBankTransactions", false);
        AnalyzeBankAccountBalances = ReadBool("AnalyzeBankAccountBalances", false);
        AnalyzeInstallmentCollectionAnalysis = ReadBool("AnalyzeInstallmentCollectionAnalysis", false);
        AnalyzeSalesTrendAnalysis = ReadBool("AnalyzeSalesTrendAnalysis", false);
        AnalyzeSalesReportAnalysis = ReadBool("AnalyzeSalesReportAnalysis", false);
        AnalyzePurchaseReportAnalysis = ReadBool("AnalyzePurchaseReportAnalysis", false);
        AnalyzeProductProfitMarginAnalysis = ReadBool("AnalyzeProductProfitMarginAnalysis", false);
        // Each installment flag reads its own record. A stored InstallmentPlans = true leaves
        // AddInstallment false unless that record exists and is true.
        InstallmentPlans = ReadBool("InstallmentPlans", false);
        AddInstallment = ReadBool("AddInstallment", false);
        EditInstallment = ReadBool("EditInstallment", false);
        DeleteInstallment = ReadBool("DeleteInstallment", false);
        DuplicateInstallment = ReadBool("DuplicateInstallment", false);
        InstallmentRules = ReadBool("InstallmentRules", false);
        InstallmentRuleOptions = ReadBool("InstallmentRuleOptions", false);
        Campaigns = ReadBool("Campaigns", false);
        CampaignStandardList = ReadBool("CampaignStandardList", false);
        Banks = ReadBool("Banks", false);
        BankBranches = ReadBool("BankBranches", false);
        BankAccounts = ReadBool("BankAccounts", false);
        BankTransactions = ReadBool("BankTransactions", false);
        BankTransfers = ReadBool("BankTransfers", false);
        ReconcileBankTransaction = ReadBool("ReconcileBankTransaction", false);
        CancelBankTransaction = ReadBool("CancelBankTransaction", false);
        ReverseBankTransaction = ReadBool("ReverseBankTransaction", false);
        CancelBankTransfer = ReadBool("CancelBankTransfer", false);
        ReverseBankTransfer = ReadBool("ReverseBankTransfer", false);
        Provinces = ReadBool("Provinces", false);
        Districts = ReadBool("Districts", false);
        WarehouseDefinitions = ReadBool("WarehouseDefinitions", false);
        StockDocuments = ReadBool("StockDocuments", false);
        WarehouseStockBalance = ReadBool("WarehouseStockBalance", false);
        // This is the final read. The list of names here must stay in step with the Upsert calls
        // in SaveAsync, or a flag will save under one name and load under another.
        WarehouseTransferHistory = ReadBool("WarehouseTransferHistory", false);
    }

    /// <summary>
    /// Writes the current flag values for userId back to the service, one record per flag name. It
    /// does not depend on LoadAsync having run, because it compares against freshly fetched
    /// records.
    /// </summary>
    public async System.Threading.Tasks.Task SaveAsync(System.Guid userId)
    {
        // With no user, the method returns at once and writes nothing. The caller gets no signal
        // that nothing was saved.
        if (userId == System.Guid.Empty)
        {
            return;
        }

        // Fetches again instead of reusing permissionsByName, so the comparison uses the records
        // as they are at save time, including any added since the last load.
        var response = await dataService.GetAllAsync();

        // If the response holds no data or the list is null, nothing is written and the method
        // returns normally.
        if (!response.TryGetData(out List<UserPermissionDto> list) || list == null)
        {
            return;
        }

        // Uses the same user and non-blank-name filter as LoadAsync, so both methods work with the
        // same set of candidate records.
        var filtered = list.Where(x => x.UserId == userId && !string.IsNullOrWhiteSpace(x.Name));
        // Groups by exact name and keeps the first record of each group in list order. For
        // example, if this user has two "Tools" records with ids A then B, only A is compared and
        // updated, and B is never touched. The resulting dictionary has exactly one entry per
        // distinct name.
        var uniqueByName = filtered
        .GroupBy(x => x.Name, System.StringComparer.Ordinal)
        .ToDictionary(g => g.Key, g => g.First(), System.StringComparer.Ordinal);

        // The calls run one after another, each awaited, and each makes at most one service call.
        // For a user with no stored records, a save issues 77 AddAsync calls. If only Tools
        // changed since load, it issues one UpdateAsync. If a call throws, the flags after it are
        // not written, while the ones already written stay written.
        await Upsert(uniqueByName, userId, "Adjustments", Adjustments);
        await Upsert(uniqueByName, userId, "Tools", Tools);
        await Upsert(uniqueByName, userId, "Products", Products);
        await Upsert(uniqueByName, userId, "ProductBrands", ProductBrands);
        await Upsert(uniqueByName, userId, "ProductGroups", ProductGroups);
        await Upsert(uniqueByName, userId, "CustomerGroups", CustomerGroups);
        await Upsert(uniqueByName, userId, "Customers", Customers);
        await Upsert(uniqueByName, userId, "CustomerTransactions", CustomerTransactions);
        await Upsert(uniqueByName, userId, "Users", Users);
        await Upsert(uniqueByName, userId, "CaseDefinitions", CaseDefinitions);
        await Upsert(uniqueByName, userId, "CaseTransactions", CaseTransactions);
        await Upsert(uniqueByName, userId, "RollbackInstallmentCollection", RollbackInstallmentCollection);
        await Upsert(uniqueByName, userId, "RetailSales", RetailSales);
        await Upsert(uniqueByName, userId, "Invoices", Invoices);
        await Upsert(uniqueByName, userId, "SalesReports", SalesReports);
        await Upsert(uniqueByName, userId, "Reminders", Reminders);
        await Upsert(uniqueByName, userId, "Notes", Notes);
        await Upsert(uniqueByName, userId, "Contacts", Contacts);
        await Upsert(uniqueByName, userId, "Upgrade", Upgrade);
        await Upsert(uniqueByName, userId, "AddInvoice", AddInvoice);
        await Upsert(uniqueByName, userId, "EditInvoice", EditInvoice);
        await Upsert(uniqueByName, userId, "DeleteInvoice", DeleteInvoice);
        await Upsert(uniqueByName, userId, "PrintInvoice", PrintInvoice);
        await Upsert(uniqueByName, userId, "DeleteRow", DeleteRow);
        await Upsert(uniqueByName, userId, "ModifyPrice", ModifyPrice);
        await Upsert(uniqueByName, userId, "ApplyDiscount", ApplyDiscount);
        await Upsert(uniqueByName, userId, "Price1Price2", Price1Price2);
        await Upsert(uniqueByName, userId, "Layouts", Layouts);
        await Upsert(uniqueByName, userId, "LayoutManagement", LayoutManagement);
        await Upsert(uniqueByName, userId, "Migrations", Migrations);
        await Upsert(uniqueByName, userId, "CaseTransactionGroups", CaseTransactionGroups);
        await Upsert(uniqueByName, userId, "Files", Files);
        await Upsert(uniqueByName, userId, "FileGroups", FileGroups);
        await Upsert(uniqueByName, userId, "Translations", Translations);
        await Upsert(uniqueByName, userId, "ZReports", ZReports);
        await Upsert(uniqueByName, userId, "Analyzes", Analyzes);
        await Upsert(uniqueByName, userId, "StockStatus", StockStatus);
        await Upsert(uniqueByName, userId, "AnalyzeProductGroupSales", AnalyzeProductGroupSales);
        // The pairing of each string with its property must match LoadAsync exactly. A swap here
        // would save one flag's value under another flag's name.
        await Upsert(uniqueByName, userId, "AnalyzeProductGroupBusinessAmountTotals", AnalyzeProductGroupBusinessAmountTotals);
        await Upsert(uniqueByName, userId, "AnalyzeProductBrandSales", AnalyzeProductBrandSales);
        await Upsert(uniqueByName, userId, "AnalyzeProductBrandBusinessAmountTotals", AnalyzeProductBrandBusinessAmountTotals);
        await Upsert(uniqueByName, userId, "AnalyzeCaseActions", AnalyzeCaseActions);
        await Upsert(uniqueByName, userId, "AnalyzeProductSales", AnalyzeProductSales);
        await Upsert(uniqueByName, userId, "AnalyzeCustomerTotals", AnalyzeCustomerTotals);
        await Upsert(uniqueByName, userId, "AnalyzeBusinessTotals", AnalyzeBusinessTotals);
        await Upsert(uniqueByName, userId, "AnalyzeBankTransactions", AnalyzeBankTransactions);
        await Upsert(uniqueByName, userId, "AnalyzeBankAccountBalances", AnalyzeBankAccountBalances);
        await Upsert(uniqueByName, userId, "AnalyzeInstallmentCollectionAnalysis", AnalyzeInstallmentCollectionAnalysis);
        await Upsert(uniqueByName, userId, "AnalyzeSalesTrendAnalysis", AnalyzeSalesTrendAnalysis);
        await Upsert(uniqueByName, userId, "AnalyzeSalesReportAnalysis", AnalyzeSalesReportAnalysis);
        await Upsert(uniqueByName, userId, "AnalyzePurchaseReportAnalysis", AnalyzePurchaseReportAnalysis);
        await Upsert(uniqueByName, userId, "AnalyzeProductProfitMarginAnalysis", AnalyzeProductProfitMarginAnalysis);
        await Upsert(uniqueByName, userId, "InstallmentPlans", InstallmentPlans);
        await Upsert(uniqueByName, userId, "AddInstallment", AddInstallment);
        await Upsert(uniqueByName, userId, "EditInstallment", EditInstallment);
        await Upsert(uniqueByName, userId, "DeleteInstallment", DeleteInstallment);
        await Upsert(uniqueByName, userId, "DuplicateInstallment", DuplicateInstallment);
        await Upsert(uniqueByName, userId, "InstallmentRules", InstallmentRules);
        await Upsert(uniqueByName, userId, "InstallmentRuleOptions", InstallmentRuleOptions);
        await Upsert(uniqueByName, userId, "Campaigns", Campaigns);
        await Upsert(uniqueByName, userId, "CampaignStandardList", CampaignStandardList);
        await Upsert(uniqueByName, userId, "Banks", Banks);
        await Upsert(uniqueByName, userId, "BankBranches", BankBranches);
        await Upsert(uniqueByName, userId, "BankAccounts", BankAccounts);
        await Upsert(uniqueByName, userId, "BankTransactions", BankTransactions);
        await Upsert(uniqueByName, userId, "BankTransfers", BankTransfers);
        await Upsert(uniqueByName, userId, "ReconcileBankTransaction", ReconcileBankTransaction);
        await Upsert(uniqueByName, userId, "CancelBankTransaction", CancelBankTransaction);
        await Upsert(uniqueByName, userId, "ReverseBankTransaction", ReverseBankTransaction);
        await Upsert(uniqueByName, userId, "CancelBankTransfer", CancelBankTransfer);
        await Upsert(uniqueByName, userId, "ReverseBankTransfer", ReverseBankTransfer);
        await Upsert(uniqueByName, userId, "Provinces", Provinces);
        await Upsert(uniqueByName, userId, "Districts", Districts);
        await Upsert(uniqueByName, userId, "WarehouseDefinitions", WarehouseDefinitions);
        await Upsert(uniqueByName, userId, "StockDocuments", StockDocuments);
        await Upsert(uniqueByName, userId, "WarehouseStockBalance", WarehouseStockBalance);
        // After the final Upsert, the stored records match every flag, but permissionsByName still
        // holds the values from the last load until LoadAsync runs again.
        await Upsert(uniqueByName, userId, "WarehouseTransferHistory", WarehouseTransferHistory);
    }

    /// <summary>
    /// Assigns the same value to all 77 flags through their setters. It changes only the in-memory
    /// state: nothing is stored until SaveAsync, and permissionsByName is left as is.
    /// </summary>
    public void SetAll(bool value)
    {
        Adjustments = value;
        Tools = value;
        Products = value;
        ProductBrands = value;
        ProductGroups = value;
        CustomerGroups = value;
        Customers = value;
        CustomerTransactions = value;
        Users = value;
        CaseDefinitions = value;
        CaseTransactions = value;
        RollbackInstallmentCollection = value;
        RetailSales = value;
        Invoices = value;
        SalesReports = value;
        Reminders = value;
        Notes = value;
        Contacts = value;
        Upgrade = value;
        AddInvoice = value;
        EditInvoice = value;
        DeleteInvoice = value;
        PrintInvoice = value;
        DeleteRow = value;
        ModifyPrice = value;
        ApplyDiscount = value;
        Price1Price2 = value;
        Layouts = value;
        LayoutManagement = value;
        Migrations = value;
        CaseTransactionGroups = value;
        Files = value;
        FileGroups = value;
        Translations = value;
        ZReports = value;
        Analyzes = value;
        StockStatus = value;
        AnalyzeProductGroupSales = value;
        AnalyzeProductGroupBusinessAmountTotals = value;
        AnalyzeProductBrandSales = value;
        AnalyzeProductBrandBusinessAmountTotals = value;
        AnalyzeCaseActions = value;
        AnalyzeProductSales = value;
        AnalyzeCustomerTotals = value;
        AnalyzeBusinessTotals = value;
        AnalyzeBankTransactions = value;
        AnalyzeBankAccountBalances = value;
        AnalyzeInstallmentCollectionAnalysis = value;
        AnalyzeSalesTrendAnalysis = value;
        AnalyzeSalesReportAnalysis = value;
        AnalyzePurchaseReportAnalysis = value;
        AnalyzeProductProfitMarginAnalysis = value;
        InstallmentPlans = value;
        AddInstallment = value;
        EditInstallment = value;
        DeleteInstallment = value;
        DuplicateInstallment = value;
        InstallmentRules = value;
        InstallmentRuleOptions = value;
        Campaigns = value;
        CampaignStandardList = value;
        Banks = value;
        BankBranches = value;
        BankAccounts = value;
        BankTransactions = value;
        BankTransfers = value;
        ReconcileBankTransaction = value;
        CancelBankTransaction = value;
        ReverseBankTransaction = value;
        CancelBankTransfer = value;
        ReverseBankTransfer = value;
        Provinces = value;
        Districts = value;
        WarehouseDefinitions = value;
        StockDocuments = value;
        WarehouseStockBalance = value;
        WarehouseTransferHistory = value;
    }

    /// <summary>
    /// Looks up name in the dictionary LoadAsync filled. It returns that record's IsAllowed when
    /// found and defaultValue otherwise. Every caller passes false, so a missing record always
    /// means the feature is off.
    /// </summary>
    private bool ReadBool(string name, bool defaultValue)
    {
        if (!permissionsByName.TryGetValue(name, out var item))
        {
            return defaultValue;
        }

        return item.IsAllowed;
    }

    /// <summary>
    /// Brings one stored flag in line with isAllowed, with three outcomes: no call when the record
    /// already matches, UpdateAsync when it differs, and AddAsync when no record with that name
    /// exists for the user.
    /// </summary>
    private async System.Threading.Tasks.Task Upsert(Dictionary<string, UserPermissionDto> existingByName, System.Guid userId, string name, bool isAllowed)
    {
        if (existingByName.TryGetValue(name, out var existing))
        {
            // A matching value skips the service call, so saving unchanged flags costs only the
            // initial fetch.
            if (existing.IsAllowed == isAllowed)
            {
                return;
            }

            // Copies Id, UserId and Name from the existing record and changes only IsAllowed, so
            // the stored name and owner stay as they were.
            await dataService.UpdateAsync(existing.Id, new UpdateUserPermissionInput
            {
                Id = existing.Id,
                UserId = existing.UserId,
                Name = existing.Name,
                IsAllowed = isAllowed,
            }, true);

            // Returns here so that a record that was found is never also added.
            return;
        }

        // Creates a record from the userId and name passed in. existingByName is not updated
        // afterwards, which is safe within one SaveAsync because each name is upserted only once.
        await dataService.AddAsync(new CreateUserPermissionInput
        {
            UserId = userId,
            Name = name,
            IsAllowed = isAllowed,
        }, true);
    }
}
