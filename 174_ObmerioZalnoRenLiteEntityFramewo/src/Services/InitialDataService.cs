/*
 * Seeds a database with baseline records: settings, an admin user and its permissions, file
 * groups, a customer group, a product brand and, depending on databaseModel, a customer and a cash
 * case definition. Each seeding method resolves its data service from HostManager, reads every row
 * with GetAllAsync, and adds defaults only when the read returns data and the wanted row is
 * missing, so repeated runs do not duplicate them. A failed read makes that step add nothing. Init
 * awaits the steps one after another, so each finishes before the next reads the store.
 */
using Microsoft.Extensions.Configuration;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Services;

public class InitialDataService : IInitialDataService
{
    /// <summary>
    /// Expression-bodied properties, so every access asks HostManager for the service again rather
    /// than holding one instance.
    /// </summary>
    private IRuntimeDbContextFactory _contextFactory => HostManager.GetRequiredService<IRuntimeDbContextFactory>();
    private IConfiguration _configuration => HostManager.GetRequiredService<IConfiguration>();
    private List<string> databaseModels = ["Empty", "General", "RetailSales"];
    /// <summary>
    /// Chooses the extra seeds Init runs; with "Empty" only the common steps run.
    /// </summary>
    private string databaseModel = "Empty";

    public async Task Init()
    {
        // Steps are sequential; customer groups are seeded before any customer seed below.
        await InitAdjustment();
        await InitUser();
        await InitFileGroup();
        await InitCustomerGroup();
        await InitProductBrand();

        // "General" and "RetailSales" differ only in which default customer is added; both then
        // seed a case definition.
        if (databaseModel == "General")
        {
            await InitGeneralCustomer();
            await InitCaseDefinition();
        }

        if (databaseModel == "RetailSales")
        {
            await InitRetailCustomer();
            await InitCaseDefinition();
        }
    }
    /// <summary>
    /// Adds a customer coded "GENERAL" unless one already exists.
    /// </summary>
    public async Task InitGeneralCustomer()
    {
        var customerDataService = HostManager.GetRequiredService<ICustomerDataService>();
        var customers = await customerDataService.GetAllAsync();
        // The match lowercases stored codes, so "GENERAL", "General" or "general" all count as
        // present; rows with a null code are ignored. If the read fails, nothing is added.
        if (customers.TryGetData(out var customersInDb) && customersInDb.FirstOrDefault(w => w.CustomerCode != null && w.CustomerCode.ToLower() == "general") == null)
        {
            // The group id is copied from the first existing customer; with no customers yet it
            // falls back to 1.
            await customerDataService.AddAsync(new CustomerEntity
            {
                CustomerCode = "GENERAL",
                CustomerName = "Test Müşteri",
                CustomerGroupId = customersInDb.FirstOrDefault()?.CustomerGroupId ?? 1,
                CustomerType = "Buyer",
                CustomerStatu = "Active"
            });

        }
    }

    /// <summary>
    /// Same as InitGeneralCustomer but for the "RETAIL" code, compared case-insensitively the same
    /// way.
    /// </summary>
    public async Task InitRetailCustomer()
    {
        var customerDataService = HostManager.GetRequiredService<ICustomerDataService>();
        var customers = await customerDataService.GetAllAsync();
        if (customers.TryGetData(out var customersInDb) && customersInDb.FirstOrDefault(w => w.CustomerCode != null && w.CustomerCode.ToLower() == "retail") == null)
        {
            await customerDataService.AddAsync(new CustomerEntity
            {
                CustomerCode = "RETAIL",
                CustomerName = "Parakende Müşteri",
                CustomerGroupId = customersInDb.FirstOrDefault()?.CustomerGroupId ?? 1,
                CustomerType = "Buyer",
                CustomerStatu = "Active"
            });

        }
    }
    /// <summary>
    /// Unlike the other steps, this runs every time: configuration values are written onto the
    /// settings row whether it is new or existing.
    /// </summary>
    public async Task InitAdjustment()
    {
        var adjustmentDataService = HostManager.GetRequiredService<IAdjustmentDataService>();
        var adjRes = await adjustmentDataService.GetAllAsync();
        if (!adjRes.TryGetData(out var adjustments))
            return;
        // When several rows exist, only the first is bound and updated.
        if (adjustments.Any())
        {
            var adj = adjustments.FirstOrDefault();
            // Bind copies configuration keys onto properties with matching names; properties with
            // no matching key keep their stored values.
            _configuration.Bind(adj);
            await adjustmentDataService.UpdateAsync(adj.Id, adj);
        }
        else
        {
            // An empty table gets a new row filled only from configuration, with defaults for
            // anything not configured.
            var adj = new AdjustmentEntity();
            _configuration.Bind(adj);
            await adjustmentDataService.AddAsync(adj);
        }
    }
    /// <summary>
    /// Creates the "admin" user with every listed permission allowed, but only when no user named
    /// admin exists, compared case-insensitively.
    /// </summary>
    public async Task InitUser()
    {
        var userDataService = HostManager.GetRequiredService<IUserDataService>();
        var userPermissionDataService = HostManager.GetRequiredService<IUserPermissionDataService>();
        var usersRes = await userDataService.GetAllAsync();
        if (usersRes.TryGetData(out var users) && users.FirstOrDefault(w => w.UserName.ToLower() == "admin") == null)
        {
            var userEntity = new UserEntity()
            {
                LastLoginDate = null,
                UserName = "admin",
                Password = "1",
                FullName = "admin"
            };
            // The add result is read back into userEntity so the permission rows below use the id
            // assigned by the store.
            var addRes = await userDataService.AddAsync(userEntity);
            // If the add fails, no permissions are written; if admin already existed, nothing here
            // runs, so names added to the list later are not given to an existing admin.
            if (addRes.TryGetData(out userEntity))
            {
                // One permission row per name, 34 in all; each name is stored as given.
                string[] permissionNames = [
                    "Adjustments",
                    "Products",
                    "ProductBrands",
                    "ProductGroups",
                    "CustomerGroups",
                    "Customers",
                    "CustomerTransactions",
                    "Users",
                    "CaseDefinitions",
                    "CaseTransactions",
                    "RetailSales",
                    "Invoices",
                    "StockStatus",
                    "SalesReports",
                    "Reminders",
                    "Notes",
                    "Contacts",
                    "Upgrade",
                    "AddInvoice","EditInvoice","DeleteInvoice","PrintInvoice","DeleteRow",
                    "ModifyPrice","ApplyDiscount","Price1Price2",
                    "Layouts", "LayoutManagement",
                    "Migrations",
                    "CaseTransactionGroups",
                    "Files",
                    "FileGroups",
                    "Translations",
                    "ZReports"
                ];
                // Inserts are awaited one by one and their results are not checked, so a failed
                // insert does not stop the rest.
                foreach (string permissionName in permissionNames)
                {
                    await userPermissionDataService.AddAsync(new UserPermissionEntity()
                    {
                        UserId = userEntity.Id,
                        Name = permissionName,
                        IsAllowed = true
                    });
                }
            }

        }
    }
    /// <summary>
    /// Seeds only when the brand table is completely empty; any existing brand, whatever its name,
    /// suppresses the default.
    /// </summary>
    public async Task InitProductBrand()
    {
        var productBrandDataService = HostManager.GetRequiredService<IProductBrandDataService>();
        var productBrandsRes = await productBrandDataService.GetAllAsync();
        if (productBrandsRes.TryGetData(out var productBrands) && !productBrands.Any())
        {
            await productBrandDataService.AddAsync(new ProductBrandEntity()
            {
                BrandName = "MARKA YOK",
                IsActive = true
            });
        }
    }
    /// <summary>
    /// Same empty-table rule as the brand seed: one default group is added only when there are no
    /// groups at all.
    /// </summary>
    public async Task InitCustomerGroup()
    {
        var customerGroupDataService = HostManager.GetRequiredService<ICustomerGroupDataService>();
        var customerGroupsRes = await customerGroupDataService.GetAllAsync();
        if (customerGroupsRes.TryGetData(out var customerGroups) && !customerGroups.Any())
        {
            await customerGroupDataService.AddAsync(new CustomerGroupEntity()
            {
                GroupName = "GENEL",
                IsActive = true
            });
        }
    }
    /// <summary>
    /// Adds a single default case definition only into an empty table; called from both
    /// databaseModel branches in Init.
    /// </summary>
    public async Task InitCaseDefinition()
    {
        var caseDefinitionDataService = HostManager.GetRequiredService<ICaseDefinitionDataService>();
        var caseDefinitionsRes = await caseDefinitionDataService.GetAllAsync();
        if (caseDefinitionsRes.TryGetData(out var caseDefinitions) && !caseDefinitions.Any())
        {
            await caseDefinitionDataService.AddAsync(new CaseDefinitionEntity()
            {
                CaseName = "NAKİT KASA",
                IsActive = true
            });
        }
    }
    /// <summary>
    /// Each file group type is checked on its own, so only the missing types are added and existing
    /// ones stay untouched.
    /// </summary>
    public async Task InitFileGroup()
    {
        var fileGroupDataService = HostManager.GetRequiredService<IFileGroupDataService>();
        var fileGroupsRes = await fileGroupDataService.GetAllAsync();
        // The list is read once; the checks below test that snapshot, not rows added during this
        // call.
        if (!fileGroupsRes.TryGetData(out var fileGroups))
            return;
        // This check and the "== false" ones below behave the same; a type counts as present only
        // on an exact, case-sensitive GroupType match.
        if (!fileGroups.Any(w => w.GroupType == "ProductImages"))
        {
            await fileGroupDataService.AddAsync(new FileGroupEntity()
            {
                GroupName = "Ürün Resimleri",
                GroupType = "ProductImages",
                ReferenceTable = "Products",
                Description = "Ürün Dosyaları İçin",
                IsActive = true
            });
        }
        if (fileGroups.Any(w => w.GroupType == "CustomerImages") == false)
        {
            await fileGroupDataService.AddAsync(new FileGroupEntity()
            {
                GroupName = "Müşteri Resimleri",
                GroupType = "CustomerImages",
                ReferenceTable = "Customers",
                Description = "Müşteri Dosyaları İçin",
                IsActive = true
            });
        }
        // Court papers are also tied to the Customers table, like customer images.
        if (fileGroups.Any(w => w.GroupType == "CourtPapers") == false)
        {
            await fileGroupDataService.AddAsync(new FileGroupEntity()
            {
                GroupName = "Mahkeme Evrakları",
                GroupType = "CourtPapers",
                ReferenceTable = "Customers",
                Description = "İcra veya Hukuki işlem Dosyaları İçin",
                IsActive = true
            });
        }

        // The report, layout and other groups set no ReferenceTable, unlike the three groups
        // above.
        if (fileGroups.Any(w => w.GroupType == "ReportTemplates") == false)
        {
            await fileGroupDataService.AddAsync(new FileGroupEntity()
            {
                GroupName = "Rapor Şablonları",
                GroupType = "ReportTemplates",
                Description = "Rapor Şablon Dosyaları İçin",
                IsActive = true
            });
        }
        if (fileGroups.Any(w => w.GroupType == "ReportDocuments") == false)
        {
            await fileGroupDataService.AddAsync(new FileGroupEntity()
            {
                GroupName = "Rapor Belgeleri",
                GroupType = "ReportDocuments",
                Description = "Rapor Belgesi Dosyaları İçin",
                IsActive = true
            });
        }
        if (fileGroups.Any(w => w.GroupType == "LayoutTemplates") == false)
        {
            await fileGroupDataService.AddAsync(new FileGroupEntity()
            {
                GroupName = "Görünüm Şablonları",
                GroupType = "LayoutTemplates",
                Description = "Görünüm Şablon Dosyaları İçin",
                IsActive = true
            });
        }
        if (fileGroups.Any(w => w.GroupType == "Others") == false)
        {
            await fileGroupDataService.AddAsync(new FileGroupEntity()
            {
                GroupName = "Diğer",
                GroupType = "Others",
                Description = "Diğer Dosyalar İçin",
                IsActive = true
            });
        }
    }
    /// <summary>
    /// Seeds one default case transaction group into an empty table; Init does not call this
    /// method, so it runs only when invoked directly.
    /// </summary>
    public async Task InitCaseTransactionGroup()
    {
        var caseTransactionGroupDataService = HostManager.GetRequiredService<ICaseTransactionGroupDataService>();
        var caseTransactionGroupsRes = await caseTransactionGroupDataService.GetAllAsync();
        if (caseTransactionGroupsRes.TryGetData(out var caseTransactionGroups) && !caseTransactionGroups.Any())
        {
            await caseTransactionGroupDataService.AddAsync(new CaseTransactionGroupEntity()
            {
                GroupName = "01-GENEL GİDERLER",
                IsActive = true
            });
        }
    }
}
