/*
 * Fills the shared DynamicCache singleton with lookup data fetched from repositories and
 * application services. InitAsync registers one loader per cache key, then awaits the cache's
 * LoadAllAsync. Each registered loader is wrapped in the reload coordinator and a status
 * notification. Each loader fetches its records and throws InvalidOperationException, carrying the
 * response message and exception, when the response yields no data. Otherwise it projects the
 * records into sorted lists, most with a leading null-coded "All" entry, and stores them, plus
 * name or barcode indexes for some, under fixed string keys. Progress messages reach listeners
 * through LoadingStatusChanged, built from translated resource strings.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Bank.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Core.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerGroups;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Customers;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.ReportModels;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Installment.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Products;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obmerio.ZalnoRen.Lite.Wpf.Core;

public class DynamicCacheManager : IDynamicCacheManager, ICacheLoadingProgress
{
    /// <summary>
    /// Shared lock around raising LoadingStatusChanged, so that handlers are invoked by one loader
    /// completion at a time.
    /// </summary>
    private readonly object loadingSync = new();
    /// <summary>
    /// One coordinator instance is shared by every registered loader, which passes it its own cache
    /// key.
    /// </summary>
    private readonly CacheReloadCoordinator reloadCoordinator = new();

    /// <summary>
    /// Returns the process-wide singleton; the loaders below write to DynamicCache.Instance
    /// directly, which is the same object.
    /// </summary>
    public DynamicCache Cache
    {
        get
        {
            return DynamicCache.Instance;
        }
    }

    /// <summary>
    /// Raised after each successful load with a translated "loaded" message; a loader that throws
    /// raises nothing.
    /// </summary>
    public event EventHandler<TextEventArgs> LoadingStatusChanged;

    /// <summary>
    /// Resolved from HostManager on every access rather than stored, so each translation lookup
    /// goes through the service provider.
    /// </summary>
    private ITranslationSource L
    {
        get
        {
            return HostManager.GetRequiredService<ITranslationSource>();
        }
    }

    /// <summary>
    /// Registration of all thirteen loaders happens before LoadAllAsync is awaited, so the cache
    /// knows every key before loading starts.
    /// </summary>
    public async Task InitAsync()
    {
        this.RegisterCacheMethod("CaseDefinitions", "CaseDefinitions", this.LoadCaseDefinitions);
        this.RegisterCacheMethod("CaseTransactionGroups", "CaseTransactionGroups", this.LoadCaseTransactionGroups);
        this.RegisterCacheMethod("Banks", "Banks", this.LoadBanks);
        this.RegisterCacheMethod("BankAccounts", "BankAccounts", this.LoadBankAccounts);
        // The only registration whose resource key differs from its cache key: the status message
        // names "Users" while the data is stored under "UserNames".
        this.RegisterCacheMethod("UserNames", "Users", this.LoadUserNames);
        this.RegisterCacheMethod("ProductGroups", "ProductGroups", this.LoadProductGroups);
        this.RegisterCacheMethod("CustomerGroups", "CustomerGroups", this.LoadCustomerGroups);
        this.RegisterCacheMethod("FileGroups", "FileGroups", this.LoadFileGroups);
        this.RegisterCacheMethod("ProductBrands", "ProductBrands", this.LoadProductBrands);
        this.RegisterCacheMethod("Files", "Files", this.LoadFiles);
        this.RegisterCacheMethod("Customers", "Customers", this.LoadCustomers);
        this.RegisterCacheMethod("Products", "Products", this.LoadProducts);
        this.RegisterCacheMethod("InstallmentRules", "InstallmentRules", this.LoadInstallmentRules);
        await this.Cache.LoadAllAsync();
    }

    /// <summary>
    /// The delegate handed to the cache does not call load directly; it passes cacheKey and a
    /// wrapper to reloadCoordinator.ReloadAsync. The wrapper awaits load first and raises the event
    /// only if it completes, so an exception from a loader propagates out through the coordinator
    /// with no status message.
    /// </summary>
    private void RegisterCacheMethod(string cacheKey, string resourceKey, Func<Task> load)
    {
        this.Cache.RegisterCacheMethod(cacheKey, () =>
            reloadCoordinator.ReloadAsync(cacheKey, async () =>
            {
                await load();
                lock (this.loadingSync)
                {
                    // "Cache_LoadedMessage" is used as a format string whose placeholder receives
                    // the translated resource name, for example the text for "Banks".
                    this.LoadingStatusChanged?.Invoke(this, new TextEventArgs(string.Format(this.L["Cache_LoadedMessage"], this.L[resourceKey])));
                }
            }));
    }

    /// <summary>
    /// A bank counts as active whenever BankStatu is anything other than "Passive", including null.
    /// Name is trimmed through a null-conditional, so a null name stays null instead of throwing.
    /// </summary>
    public async Task LoadBanks()
    {
        var response = await HostManager.GetRequiredService<IBankRepository>().GetAllAsync();
        // Failure means TryGetData returned false or produced null; the exception message starts
        // with the method name. An empty collection is not a failure: the stored list then holds
        // only the "All" entry.
        if (!response.TryGetData(out var banks) || banks is null)
        {
            throw new InvalidOperationException($"{nameof(LoadBanks)}: {response.Message}", response.Exception);
        }

        // Sorting happens before "All" is inserted, so "All" stays at index 0 regardless of how it
        // would sort.
        var list = banks
            .Select(s => new CodeDisplayName<Guid?>(s.Id, s.Name?.Trim(), s.BankStatu != "Passive"))
            .OrderBy(o => o.DisplayName)
            .ToList();

        // A null code marks the "All" choice, letting consumers treat it as "no filter".
        list.Insert(0, new CodeDisplayName<Guid?>(null, this.L["All"]));

        // Despite the variable name, the lookup is keyed by display name and yields ids, compared
        // ordinally. It includes the "All" entry mapping to null, and two banks with the same name
        // yield both ids under one key.
        var bankById = list.ToLookup(item => item.DisplayName, item => item.Code, StringComparer.Ordinal);
        DynamicCache.Instance["BankIdsByName"] = bankById;
        DynamicCache.Instance["Banks"] = list;
    }

    public async Task LoadBankAccounts()
    {
        var response = await HostManager.GetRequiredService<IBankAccountRepository>().GetAllAsync();
        if (!response.TryGetData(out var accounts) || accounts is null)
        {
            throw new InvalidOperationException($"{nameof(LoadBankAccounts)}: {response.Message}", response.Exception);
        }

        // Same rule as banks: any BankAccountStatu other than "Passive" marks the account active,
        // and a null AccountName stays null.
        var list = accounts
            .Select(s => new CodeDisplayName<Guid?>(s.Id, s.AccountName?.Trim(), s.BankAccountStatu != "Passive"))
            .OrderBy(o => o.DisplayName)
            .ToList();

        list.Insert(0, new CodeDisplayName<Guid?>(null, this.L["All"]));

        DynamicCache.Instance["BankAccounts"] = list;
    }

    public async Task LoadCaseDefinitions()
    {
        var response = await HostManager.GetRequiredService<ICaseDefinitionRepository>().GetAllAsync();
        if (!response.TryGetData(out var caseDefinitions) || caseDefinitions is null)
        {
            throw new InvalidOperationException($"{nameof(LoadCaseDefinitions)}: {response.Message}", response.Exception);
        }

        // CaseName is trimmed without a null check, so a definition with a null name makes this
        // load throw NullReferenceException.
        var list = caseDefinitions
            .Select(s => new CodeDisplayName<Guid?>(s.Id, s.CaseName.Trim(), s.IsActive))
            .OrderBy(o => o.DisplayName)
            .ToList();

        list.Insert(0, new CodeDisplayName<Guid?>(null, this.L["All"]));

        // Built from the list that already contains "All", so the translated "All" text maps to a
        // null id here too.
        var caseById = list.ToLookup(item => item.DisplayName, item => item.Code, StringComparer.Ordinal);
        DynamicCache.Instance["CaseDefinitionIdsByName"] = caseById;
        DynamicCache.Instance["CaseDefinitions"] = list;
    }

    public async Task LoadCaseTransactionGroups()
    {
        var response = await HostManager.GetRequiredService<ICaseTransactionGroupRepository>().GetAllAsync();
        if (!response.TryGetData(out var caseTransactionGroups) || caseTransactionGroups is null)
        {
            throw new InvalidOperationException($"{nameof(LoadCaseTransactionGroups)}: {response.Message}", response.Exception);
        }

        // GroupName.Trim() has no null guard; IsActive is passed through as the active flag.
        var list = caseTransactionGroups
            .Select(s => new CodeDisplayName<Guid?>(s.Id, s.GroupName.Trim(), s.IsActive))
            .OrderBy(o => o.DisplayName)
            .ToList();

        list.Insert(0, new CodeDisplayName<Guid?>(null, this.L["All"]));

        DynamicCache.Instance["CaseTransactionGroups"] = list;
    }

    public async Task LoadUserNames()
    {
        var response = await HostManager.GetRequiredService<IUserRepository>().GetAllAsync();
        if (!response.TryGetData(out var users) || users is null)
        {
            throw new InvalidOperationException($"{nameof(LoadUserNames)}: {response.Message}", response.Exception);
        }

        // Users are keyed by UserName, not by id, and FullName is used untrimmed with no active
        // flag. The "All" entry therefore carries a null string code.
        var list = users
            .Select(s => new CodeDisplayName<string>(s.UserName, s.FullName))
            .OrderBy(o => o.DisplayName)
            .ToList();

        list.Insert(0, new CodeDisplayName<string>(null, this.L["All"]));

        DynamicCache.Instance["UserNames"] = list;
    }

    public async Task LoadProductGroups()
    {
        var response = await HostManager.GetRequiredService<IProductGroupRepository>().GetAllAsync();
        if (!response.TryGetData(out var productGroups) || productGroups is null)
        {
            throw new InvalidOperationException($"{nameof(LoadProductGroups)}: {response.Message}", response.Exception);
        }

        // Same shape as case definitions: trimmed GroupName, IsActive flag, then "All" and an
        // ordinal name-to-id lookup.
        var list = productGroups
            .Select(s => new CodeDisplayName<Guid?>(s.Id, s.GroupName.Trim(), s.IsActive))
            .OrderBy(o => o.DisplayName)
            .ToList();

        list.Insert(0, new CodeDisplayName<Guid?>(null, this.L["All"]));

        var productGroupById = list.ToLookup(item => item.DisplayName, item => item.Code, StringComparer.Ordinal);
        DynamicCache.Instance["ProductGroupIdsByName"] = productGroupById;
        DynamicCache.Instance["ProductGroups"] = list;
    }

    public async Task LoadCustomerGroups()
    {
        // Customer groups come from an application service rather than a repository, but are
        // checked the same way.
        var response = await HostManager.GetRequiredService<ICustomerGroupAppService>().GetAllAsync();
        if (!response.TryGetData(out var customerGroups) || customerGroups is null)
        {
            throw new InvalidOperationException($"{nameof(LoadCustomerGroups)}: {response.Message}", response.Exception);
        }

        var list = customerGroups
            .Select(s => new CodeDisplayName<Guid?>(s.Id, s.GroupName.Trim(), s.IsActive))
            .OrderBy(o => o.DisplayName)
            .ToList();

        list.Insert(0, new CodeDisplayName<Guid?>(null, this.L["All"]));

        DynamicCache.Instance["CustomerGroups"] = list;
    }

    public async Task LoadFileGroups()
    {
        var response = await HostManager.GetRequiredService<IFileGroupRepository>().GetAllAsync();
        if (!response.TryGetData(out var fileGroups) || fileGroups is null)
        {
            throw new InvalidOperationException($"{nameof(LoadFileGroups)}: {response.Message}", response.Exception);
        }

        // File groups are stored as mapped FileGroupReportDto objects sorted by GroupName, with no
        // "All" entry and no name lookup.
        var list = fileGroups
            .Select(s => s.EntityToModel<FileGroupReportDto, FileGroupEntity>(new FileGroupReportDto()))
            .OrderBy(o => o.GroupName)
            .ToList();


        DynamicCache.Instance["FileGroups"] = list;
    }


    public async Task LoadProductBrands()
    {
        var response = await HostManager.GetRequiredService<IProductBrandRepository>().GetAllAsync();
        if (!response.TryGetData(out var productBrands) || productBrands is null)
        {
            throw new InvalidOperationException($"{nameof(LoadProductBrands)}: {response.Message}", response.Exception);
        }

        var list = productBrands
            .Select(s => new CodeDisplayName<Guid?>(s.Id, s.BrandName.Trim(), s.IsActive))
            .OrderBy(o => o.DisplayName)
            .ToList();

        list.Insert(0, new CodeDisplayName<Guid?>(null, this.L["All"]));

        var productBrandById = list.ToLookup(item => item.DisplayName, item => item.Code, StringComparer.Ordinal);
        DynamicCache.Instance["ProductBrandIdsByName"] = productBrandById;
        DynamicCache.Instance["ProductBrands"] = list;
    }

    public async Task LoadFiles()
    {
        // Uses the detail listing instead of GetAllAsync. Results are stored unsorted, each
        // ListOfFile mapped to a new FileReportDto and typed as IFileDto.
        var response = await HostManager.GetRequiredService<IFileRepository>().GetDetailListAsync();
        if (!response.TryGetData(out var files) || files is null)
        {
            throw new InvalidOperationException($"{nameof(LoadFiles)}: {response.Message}", response.Exception);
        }
        DynamicCache.Instance["Files"] = files.Select(s => s.EntityToModel<FileReportDto, ListOfFile>(new FileReportDto())).ToList<IFileDto>();
    }

    public async Task LoadCustomers()
    {
        var response = await HostManager.GetRequiredService<ICustomerAppService>().GetDetailListAsync();
        if (!response.TryGetData(out var customers) || customers is null)
        {
            throw new InvalidOperationException($"{nameof(LoadCustomers)}: {response.Message}", response.Exception);
        }

        // Materialized once so the id dictionary, the validation cache and the "Customers" entry
        // all share the same list and DTO instances.
        var cacheCustomers = customers.ToList();
        // A customer is active only when CustomerStatu is exactly "Active", which is stricter than
        // the bank rule where anything but "Passive" counts.
        var list = customers
            .Select(s => new CodeDisplayName<Guid?>(s.Id, s.CustomerName.Trim(), s.CustomerStatu == "Active"))
            .OrderBy(o => o.DisplayName)
            .ToList();

        list.Insert(0, new CodeDisplayName<Guid?>(null, this.L["All"]));

        var customerValidation = new CustomerValidationCache(cacheCustomers);
        // ToDictionary throws ArgumentException if two customers share an Id, which aborts the
        // whole load before any customer key is written.
        DynamicCache.Instance["CustomersById"] = cacheCustomers.ToDictionary(customer => customer.Id);
        DynamicCache.Instance["CustomerValidation"] = customerValidation;
        DynamicCache.Instance["Customers"] = cacheCustomers;
        DynamicCache.Instance["CustomerNames"] = list;
    }

    public async Task LoadProducts()
    {
        var response = await HostManager.GetRequiredService<IProductAppService>().GetDetailListAsync();
        if (!response.TryGetData(out var products) || products is null)
        {
            throw new InvalidOperationException($"{nameof(LoadProducts)}: {response.Message}", response.Exception);
        }

        // Same reference as products, not a copy; it is enumerated several times below.
        var cacheProducts = products;

        // No active flag is passed for products, unlike the other name lists.
        var list = products
            .Select(s => new CodeDisplayName<Guid?>(s.Id, s.ProductName.Trim()))
            .OrderBy(o => o.DisplayName)
            .ToList();
        list.Insert(0, new CodeDisplayName<Guid?>(null, this.L["All"]));

        // TryAdd keeps the first product seen for a barcode and silently ignores later duplicates.
        // The ignore-case dictionary lets a scan of "ab12" find a product stored as "AB12", while
        // the ordinal one requires the exact case.
        var productsByBarcode = new Dictionary<string, ProductDto>(StringComparer.Ordinal);
        var productsByBarcodeIgnoreCase = new Dictionary<string, ProductDto>(StringComparer.OrdinalIgnoreCase);
        var productsByAdditionalBarcode = new Dictionary<string, ProductDto>(StringComparer.Ordinal);

        foreach (var product in cacheProducts)
        {
            // Empty or null primary barcodes are skipped, since neither dictionary can hold a null
            // key.
            if (!string.IsNullOrEmpty(product.BarcodeNumber))
            {
                productsByBarcode.TryAdd(product.BarcodeNumber, product);
                productsByBarcodeIgnoreCase.TryAdd(product.BarcodeNumber, product);
            }
            if (!string.IsNullOrWhiteSpace(product.AdditionalBarcodeNumbers))
            {
                // Additional barcodes are space-separated; entries are trimmed and empty ones
                // dropped, so "  111  222 " yields "111" and "222".
                foreach (var barcode in product.AdditionalBarcodeNumbers.Split(
                    ' ',
                    StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                {
                    productsByAdditionalBarcode.TryAdd(barcode, product);
                }
            }
        }
        // Unlike the dictionaries, these lookups keep every product, including those with empty
        // barcodes, and group duplicate keys so all matching ids are returned.
        var productIdsByBarcode = cacheProducts.ToLookup(product => product.BarcodeNumber, product => product.Id, StringComparer.Ordinal);
        var productIdsByCode = cacheProducts.ToLookup(product => product.ProductCode, product => product.Id, StringComparer.Ordinal);
        var productIdsByName = cacheProducts.ToLookup(product => product.ProductName, product => product.Id, StringComparer.Ordinal);

        // Throws on a duplicate product Id. All indexes are built before any product key is
        // written, so such a failure leaves all earlier product entries in place.
        DynamicCache.Instance["ProductsById"] = cacheProducts.ToDictionary(product => product.Id);
        DynamicCache.Instance["ProductIdsByBarcode"] = productIdsByBarcode;        
        DynamicCache.Instance["ProductIdsByCode"] = productIdsByCode;        
        DynamicCache.Instance["ProductIdsByName"] = productIdsByName;        
        DynamicCache.Instance["ProductsByBarcode"] = productsByBarcode;
        DynamicCache.Instance["ProductsByBarcodeIgnoreCase"] = productsByBarcodeIgnoreCase;
        DynamicCache.Instance["ProductsByAdditionalBarcode"] = productsByAdditionalBarcode;
        DynamicCache.Instance["Products"] = cacheProducts;
        DynamicCache.Instance["ProductNames"] = list;
    }

    public async Task LoadInstallmentRules()
    {
        var response = await HostManager.GetRequiredService<IInstallmentRuleRepository>().GetAllAsync();
        if (!response.TryGetData(out var installmentRules) || installmentRules is null)
        {
            throw new InvalidOperationException($"{nameof(LoadInstallmentRules)}: {response.Message}", response.Exception);
        }

        // Inactive rules are filtered out first, so every stored entry carries true as its active
        // flag; "All" is still added in front.
        var list = installmentRules
            .Where(x => x.IsActive)
            .Select(s => new CodeDisplayName<Guid?>(s.Id, s.RuleName.Trim(), s.IsActive))
            .OrderBy(o => o.DisplayName)
            .ToList();

        list.Insert(0, new CodeDisplayName<Guid?>(null, this.L["All"]));

        DynamicCache.Instance["InstallmentRules"] = list;
    }
}
