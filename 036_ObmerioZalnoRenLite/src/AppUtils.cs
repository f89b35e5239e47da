/*
 * Provides two start-up helpers: a fixed catalog of the entity types offered for import, and a
 * guarded start-up of the embedded Chromium browser (CefSharp). CefInitialize is the entry point
 * for the browser. It first checks that the CefSharp runtime library sits in the application
 * folder, then runs CefInitializeCore inside a try block. Every outcome is recorded in
 * IsCefAvailable, which other code can read after the call to decide whether browser features can
 * be used. The import catalog does not depend on this state and can be read at any time.
 */
using CefSharp;
using CefSharp.Wpf;
using DevExpress.Xpf.Core;
using Serilog;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Core;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Tool;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;
using System.IO;
using System.Windows;

namespace Obmerio.ZalnoRen.Lite;

public static class AppUtils
{
    /// <summary>
    /// Builds a new array on each call with one tuple per importable entity, 21 in all, grouped by
    /// module. EntityType is the short key and DisplayName the plural label. ClrTypeName is the
    /// namespace-qualified name from typeof(...).FullName, so renaming or moving an entity class
    /// changes it without any edit here. KeyProperties names the properties listed as the entity's
    /// key, in order. An empty list means none are listed. Product lists ProductCode then
    /// BarcodeNumber, and Translation lists CultureName then TranslationKey.
    /// </summary>
    public static IReadOnlyList<(string EntityType, string DisplayName, string ClrTypeName, IReadOnlyList<string> KeyProperties)> GetImportableEntityDefinitions()
    {
        return new (string EntityType, string DisplayName, string ClrTypeName, IReadOnlyList<string> KeyProperties)[]
        {
            // Adjustment
            (
                EntityType: "Adjustment",
                DisplayName: "Adjustments",
                ClrTypeName: typeof(AdjustmentEntity).FullName!,
                KeyProperties: []
            ),
            (
                EntityType: "AdjustmentProperty",
                DisplayName: "AdjustmentProperties",
                ClrTypeName: typeof(AdjustmentPropertyEntity).FullName!,
                KeyProperties: []
            ),
            
            // Case
            (
                EntityType: "CaseDefinition",
                DisplayName: "CaseDefinitions",
                ClrTypeName: typeof(CaseDefinitionEntity).FullName!,
                KeyProperties: ["CaseName"]
            ),
            (
                EntityType: "CaseTransaction",
                DisplayName: "CaseTransactions",
                ClrTypeName: typeof(CaseTransactionEntity).FullName!,
                KeyProperties: []
            ),
            (
                EntityType: "CaseTransactionGroup",
                DisplayName: "CaseTransactionGroups",
                ClrTypeName: typeof(CaseTransactionGroupEntity).FullName!,
                KeyProperties: ["GroupName"]
            ),
            
            // Contact
            (
                EntityType: "Contact",
                DisplayName: "Contacts",
                ClrTypeName: typeof(ContactEntity).FullName!,
                KeyProperties: []
            ),
            
            // Customer
            (
                EntityType: "Customer",
                DisplayName: "Customers",
                ClrTypeName: typeof(CustomerEntity).FullName!,
                KeyProperties: ["CustomerCode"]
            ),
            (
                EntityType: "CustomerGroup",
                DisplayName: "CustomerGroups",
                ClrTypeName: typeof(CustomerGroupEntity).FullName!,
                KeyProperties: ["GroupName"]
            ),
            (
                EntityType: "CustomerTransaction",
                DisplayName: "CustomerTransactions",
                ClrTypeName: typeof(CustomerTransactionEntity).FullName!,
                KeyProperties: []
            ),
            
            // FileStore
            (
                EntityType: "File",
                DisplayName: "Files",
                ClrTypeName: typeof(FileEntity).FullName!,
                KeyProperties: []
            ),
            (
                EntityType: "FileGroup",
                DisplayName: "FileGroups",
                ClrTypeName: typeof(FileGroupEntity).FullName!,
                KeyProperties: ["GroupName"]
            ),
            
            // Note
            (
                EntityType: "Note",
                DisplayName: "Notes",
                ClrTypeName: typeof(NoteEntity).FullName!,
                KeyProperties: []
            ),
            
            // Product
            (
                EntityType: "Product",
                DisplayName: "Products",
                ClrTypeName: typeof(ProductEntity).FullName!,
                KeyProperties: ["ProductCode", "BarcodeNumber"]
            ),
            (
                EntityType: "ProductBrand",
                DisplayName: "ProductBrands",
                ClrTypeName: typeof(ProductBrandEntity).FullName!,
                KeyProperties: ["BrandName"]
            ),
            (
                EntityType: "ProductGroup",
                DisplayName: "ProductGroups",
                ClrTypeName: typeof(ProductGroupEntity).FullName!,
                KeyProperties: ["GroupName"]
            ),
            
            // Reminder
            (
                EntityType: "Reminder",
                DisplayName: "Reminders",
                ClrTypeName: typeof(ReminderEntity).FullName!,
                KeyProperties: []
            ),
            
            // Stock
            (
                EntityType: "StockTransaction",
                DisplayName: "StockTransactions",
                ClrTypeName: typeof(StockTransactionEntity).FullName!,
                KeyProperties: []
            ),
            (
                EntityType: "StockTransactionDetail",
                DisplayName: "StockTransactionDetails",
                ClrTypeName: typeof(StockTransactionDetailEntity).FullName!,
                KeyProperties: []
            ),
            
            // Translation
            (
                EntityType: "Translation",
                DisplayName: "Translations",
                ClrTypeName: typeof(TranslationEntity).FullName!,
                KeyProperties: ["CultureName", "TranslationKey"]
            ),
            
            // Identity
            (
                EntityType: "UserPermission",
                DisplayName: "UserPermissions",
                ClrTypeName: typeof(UserPermissionEntity).FullName!,
                KeyProperties: []
            ),
            (
                EntityType: "User",
                DisplayName: "Users",
                ClrTypeName: typeof(UserEntity).FullName!,
                KeyProperties: ["UserName"]
            )
        };
    }

    /// <summary>
    /// Stays at its default of false until CefInitializeCore sees either a successful
    /// Cef.Initialize or a runtime that is already initialized. Only this class can set it.
    /// </summary>
    public static bool IsCefAvailable { get; private set; }

    /// <summary>
    /// A missing runtime library or any thrown exception is logged and leaves IsCefAvailable false
    /// instead of reaching the caller, so the application starts without the browser.
    /// </summary>
    public static void CefInitialize()
    {
        var cefRuntimePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CefSharp.Core.Runtime.dll");
        if (!File.Exists(cefRuntimePath))
        {
            Log.Warning("CefSharp.Core.Runtime.dll not found at {Path}. CEF will not be initialized.", cefRuntimePath);
            IsCefAvailable = false;
            return;
        }

        try
        {
            // The CefSharp calls live in a separate method, so their assemblies load only when
            // that method is compiled on first call. A load failure therefore surfaces as an
            // exception inside this try block.
            CefInitializeCore();
        }
        catch (Exception ex)
        {
            Log.Error(ex, "CefSharp initialization failed.");
            IsCefAvailable = false;
        }
    }

    private static void CefInitializeCore()
    {
        // The cache sits under the per-user local path from AppInfo. A second process that points
        // at the same folder cannot initialize, which is the case reported below.
        var cachePath = Path.Combine(AppInfo.Instance.LocalPath, "CefSharp", "Cache");
        var settings = new CefSettings()
            {
                CachePath = cachePath
            };
        // These are Chromium switches. The first enables media streams,
        // use-fake-ui-for-media-stream grants camera and microphone requests without a permission
        // prompt, and the third allows screen capture through getUserMedia.
        settings.CefCommandLineArgs.Add("enable-media-stream");
        settings.CefCommandLineArgs.Add("use-fake-ui-for-media-stream");
        settings.CefCommandLineArgs.Add("enable-usermedia-screen-capturing");


        // Cef.IsInitialized is a nullable bool that stays null until Cef.Initialize has been
        // called in this process. Initialize may run only once per process, so any other value
        // skips the call and just records availability.
        if (Cef.IsInitialized is null)
        {
            if (!Cef.Initialize(settings, performDependencyCheck: true, browserProcessHandler: null))
            {
                // GetExitCode gives the reason Initialize returned false.
                // NormalExitProcessNotified is the code for a cache path already held by another
                // process, so it gets its own message.
                var exitCode = Cef.GetExitCode();
                if (exitCode == CefSharp.Enums.ResultCode.NormalExitProcessNotified)
                    Log.Error($"Cef.Initialize failed with {exitCode}, another process is already using cache path {cachePath}");
                else
                    Log.Error($"Cef.Initialize failed with {exitCode}, check the log file for more details.");
            }
            else
            {
                IsCefAvailable = true;
            }
        }
        else
        {
            IsCefAvailable = true;
        }
    }
}
