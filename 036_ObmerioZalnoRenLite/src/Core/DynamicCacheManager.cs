/*
 * Fills the shared DynamicCache singleton with lookup lists and DTO lists that are built from the
 * data services. Init registers a loader under each cache name and then has the cache load them
 * all. Each loader resolves its data service from the host, fetches every row, shapes the rows and
 * writes the result under its key. A loader stores an empty list when the fetch gives no data, so
 * an older list under that key is replaced. LoadCustomers and LoadProducts each fill two keys from
 * a single fetch.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.Core.Security.Encryption;
using Obmerio.ZalnoRen.Lite.Case.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.ReportDtos;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Enums;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.Dtos;
using Obmerio.ZalnoRen.Lite.Product.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Translation.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Enums;
using System.ComponentModel;
namespace Obmerio.ZalnoRen.Lite.Core
{
    public static class DynamicCacheManager
    {
        /// <summary>
        /// Each access returns DynamicCache.Instance, so every loader reads and writes the same
        /// shared cache.
        /// </summary>
        public static DynamicCache Cache => DynamicCache.Instance;
        /// <summary>
        /// The translation source is resolved from the host on every access, so HostManager must be
        /// able to supply services before any loader builds an "All" entry.
        /// </summary>
        private static ITranslationSource L => HostManager.GetRequiredService<ITranslationSource>();

        public static async Task Init()
        {
            // Every loader has to be registered before LoadAllAsync is awaited below.
            Cache.RegisterCacheMethod("CaseDefinitions", LoadCaseDefinitions);
            Cache.RegisterCacheMethod("CaseTransactionGroups", LoadCaseTransactionGroups);
            Cache.RegisterCacheMethod("UserNames", LoadUserNames);
            Cache.RegisterCacheMethod("ProductGroups", LoadProductGroups);
            Cache.RegisterCacheMethod("CustomerGroups", LoadCustomerGroups);
            Cache.RegisterCacheMethod("FileGroups", LoadFileGroups);
            Cache.RegisterCacheMethod("ProductBrands", LoadProductBrands);
            Cache.RegisterCacheMethod("Files", LoadFiles);
            Cache.RegisterCacheMethod("Customers", LoadCustomers);
            Cache.RegisterCacheMethod("Products", LoadProducts);
            await Cache.LoadAllAsync();
        }

        public static async Task LoadCaseDefinitions()
        {
            var caseSvc = HostManager.GetRequiredService<ICaseDefinitionDataService>();
            var itemResponse = await caseSvc.GetAllAsync();
            var caseDefinitions = new List<CodeDisplayName<int?>>();
            // When TryGetData fails, the empty list created above is stored, and that list has no
            // "All" entry.
            if (itemResponse.TryGetData(out List<CaseDefinitionEntity>? items))
            {
                // Names are trimmed before sorting, so leading spaces do not change the order. For
                // example, " Zeta" and "Alpha" become "Alpha" then "Zeta". The active flag of each
                // row is copied into the third argument.
                caseDefinitions = [.. items.Select(s => new CodeDisplayName<int?>(s.Id, s.CaseName.Trim(), s.IsActive)).OrderBy(o => o.DisplayName)];
                // The "All" entry is inserted after sorting so it stays at index 0 whatever its
                // translated text is. Its null code cannot match any row, because row Ids are
                // non-null ints.
                caseDefinitions.Insert(0, new CodeDisplayName<int?>(null, L[nameof(L.All)], true));
            }
            Cache["CaseDefinitions"] = caseDefinitions;
        }

        public static async Task LoadCaseTransactionGroups()
        {
            var caseSvc = HostManager.GetRequiredService<ICaseTransactionGroupDataService>();
            var itemResponse = await caseSvc.GetAllAsync();
            var caseTransactionGroups = new List<CodeDisplayName<int?>>();
            // The same pattern as LoadCaseDefinitions: trimmed group names are sorted with their
            // active flags, and the translated "All" entry is put first.
            if (itemResponse.TryGetData(out var items))
            {
                caseTransactionGroups = [.. items.Select(s => new CodeDisplayName<int?>(s.Id, s.GroupName.Trim(), s.IsActive)).OrderBy(o => o.DisplayName)];
                caseTransactionGroups.Insert(0, new CodeDisplayName<int?>(null, L[nameof(L.All)], true));
            }
            Cache["CaseTransactionGroups"] = caseTransactionGroups;
        }

        public static async Task LoadUserNames()
        {
            var caseSvc = HostManager.GetRequiredService<IUserDataService>();
            var itemResponse = await caseSvc.GetAllAsync();
            var userNames = new List<CodeDisplayName<string?>>();
            if (itemResponse.TryGetData(out var items))
            {
                // Entries are keyed by the user name string and show the full name untrimmed.
                // Every user is marked active here, whatever the user row holds.
                userNames = [.. items.Select(s => new CodeDisplayName<string?>(s.UserName, s.FullName, true)).OrderBy(o => o.DisplayName)];
                userNames.Insert(0, new CodeDisplayName<string?>(null, L[nameof(L.All)], true));
            }
            Cache["UserNames"] = userNames;
        }

        public static async Task LoadProductGroups()
        {
            var productsSvc = HostManager.GetRequiredService<IProductGroupDataService>();
            var itemResponse = await productsSvc.GetAllAsync();
            var productGroups = new List<CodeDisplayName<int?>>();
            if (itemResponse.TryGetData(out var items))
            {
                // Product groups use the same trimmed, sorted shape with a leading "All" entry as
                // the case lists.
                productGroups = [.. items.Select(s => new CodeDisplayName<int?>(s.Id, s.GroupName.Trim(), s.IsActive)).OrderBy(o => o.DisplayName)];
                productGroups.Insert(0, new CodeDisplayName<int?>(null, L[nameof(L.All)], true));
            }
            Cache["ProductGroups"] = productGroups;
        }

        public static async Task LoadCustomerGroups()
        {
            var customergroupsSvc = HostManager.GetRequiredService<ICustomerGroupDataService>();
            var itemResponse = await customergroupsSvc.GetAllAsync();
            var customerGroups = new List<CodeDisplayName<int?>>();
            if (itemResponse.TryGetData(out var items))
            {
                // Customer groups are shaped like product groups: trimmed names, each row's active
                // flag, and "All" at index 0.
                customerGroups = [.. items.Select(s => new CodeDisplayName<int?>(s.Id, s.GroupName.Trim(), s.IsActive)).OrderBy(o => o.DisplayName)];
                customerGroups.Insert(0, new CodeDisplayName<int?>(null, L[nameof(L.All)], true));
            }
            Cache["CustomerGroups"] = customerGroups;
        }

        public static async Task LoadFileGroups()
        {
            var filegroupsSvc = HostManager.GetRequiredService<IFileGroupDataService>();
            var itemResponse = await filegroupsSvc.GetAllAsync();
            var fileGroups = new List<FileGroupDto>();
            if (itemResponse.TryGetData(out var items))
            {
                // File groups are stored as full DTOs sorted by their untrimmed GroupName. This
                // list has no "All" entry, unlike the code/display lists.
                fileGroups = [.. items.Select(s => s.EntityToModel(new FileGroupDto())).OrderBy(o => o.GroupName)];
            }
            Cache["FileGroups"] = fileGroups;
        }

        public static async Task LoadProductBrands()
        {
            var productbrandsSvc = HostManager.GetRequiredService<IProductBrandDataService>();
            var itemResponse = await productbrandsSvc.GetAllAsync();
            var productBrands = new List<CodeDisplayName<int?>>();
            if (itemResponse.TryGetData(out var items))
            {
                // Brand names are trimmed and sorted, with the translated "All" entry first.
                productBrands = [.. items.Select(s => new CodeDisplayName<int?>(s.Id, s.BrandName.Trim(), s.IsActive)).OrderBy(o => o.DisplayName)];
                productBrands.Insert(0, new CodeDisplayName<int?>(null, L[nameof(L.All)], true));
            }
            Cache["ProductBrands"] = productBrands;
        }

        public static async Task LoadFiles()
        {
            var fileSvc = HostManager.GetRequiredService<IFileDataService>();
            // This call uses GetDetailListAsync rather than GetAllAsync, so the entities come from
            // the detail query of the service.
            var response = await fileSvc.GetDetailListAsync();
            var models = new List<FileDto>();
            if (response.TryGetData(out var items))
            {
                // Files are kept in the order the service returns them. No sorting is applied.
                models = [.. items.Select(s=>s.EntityToModel(new FileDto()))];
            }
            Cache["Files"] = models;
        }

        public static async Task LoadCustomers()
        {
            var customerSvc = HostManager.GetRequiredService<ICustomerDataService>();
            var response = await customerSvc.GetDetailListAsync();
            var models = new List<ListOfCustomerDto>();
            var customerNames = new List<CodeDisplayName<int?>>();
            if (response.TryGetData(out var items))
            {
                // The DTO list keeps the service order, while the name list built next from the
                // same items is sorted by name.
                models = [.. items.Select(s => s.EntityToModel(new ListOfCustomerDto()))];

                // A customer counts as active only when CustomerStatu equals "Active" exactly. The
                // comparison is case-sensitive, so "active" gives false.
                customerNames = [.. items.Select(s => new CodeDisplayName<int?>(s.Id, s.CustomerName.Trim(), s.CustomerStatu == "Active")).OrderBy(o => o.DisplayName)];
                customerNames.Insert(0, new CodeDisplayName<int?>(null, L[nameof(L.All)], true));
            }
            // Both keys are written even when the fetch fails, so CustomerNames is also replaced
            // by an empty list without an "All" entry.
            Cache["Customers"] = models;
            Cache["CustomerNames"] = customerNames;
        }

        public static async Task LoadProducts()
        {
            var productSvc = HostManager.GetRequiredService<IProductDataService>();
            var response = await productSvc.GetDetailListAsync();
            var models = new List<ProductDto>();
            var productNames = new List<CodeDisplayName<int?>>();
            if (response.TryGetData(out var items))
            {
                // Product DTOs stay in service order. The name list built next is the sorted one.
                models = [.. items.Select(s => s.EntityToModel(new ProductDto()))];

                // Every product name is marked active, because no status field is consulted here.
                productNames = [.. items.Select(s => new CodeDisplayName<int?>(s.Id, s.ProductName.Trim(), true)).OrderBy(o => o.DisplayName)];
                productNames.Insert(0, new CodeDisplayName<int?>(null, L[nameof(L.All)], true));
            }
            // Products and ProductNames are written together, so after a reload both come from the
            // same fetch.
            Cache["Products"] = models;
            Cache["ProductNames"] = productNames;
        }
    }
}
