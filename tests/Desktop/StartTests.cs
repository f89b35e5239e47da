/*
 * Starts the desktop app's non-WPF host from the desktop folder under the test output, and checks
 * the first start and the module loader. The start test chains the Desktop's host builder
 * extensions by reflection, registers the instances the app module would, and loads the modules
 * folder through the Desktop's internal ModuleLoader. It then runs every SQLite migration service,
 * calls IStartupAppService.InitializeAsync and signs in as admin. HostManager is static and is
 * reset in finally, so later tests of the collection start without its host or settings.
 */
using System.Net;
using System.Reflection;
using Autofac;
using Autofac.Extensions.DependencyInjection;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging.Abstractions;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.Core.Modularity;
using Obmerio.Primitives.Helpers;
using Obmerio.ZalnoRen.Lite.Identity.Application.Contracts.Users;
using Obmerio.ZalnoRen.Lite.Startup.Application.Contracts.Startups;
using Xunit;
using ZalnoRen.Tests.Shared;

namespace ZalnoRen.Tests.Desktop;

/// <summary>
/// The non-WPF half of the start as App (075) does it, from the folder its build lays: the Desktop's
/// host builders over its appsettings.json, the Desktop's own ModuleLoader over modules/ (the
/// non-WPF parts), what ZalnoRenAppModule registers beside them, MigrateCurrentDb, IStartupAppService
/// and the login of the seeded user.
/// </summary>
[Collection("HostManager")]
public class StartTests
{
    private static readonly string Desktop = Path.Combine(AppContext.BaseDirectory, "desktop");
    private static Assembly DesktopAssembly => Assembly.LoadFrom(Path.Combine(Desktop, "Obmerio.ZalnoRen.Desktop.dll"));

    /// <summary>
    /// The Desktop's own ModuleLoader (internal, WPF-free) over the given folder.
    /// </summary>
    private static IModuleLoader Loader(string modulesPath)
    {
        // GetType with throwOnError true fails at once if the loader type cannot be found. The
        // constructor gets the folder and a NullLogger made for that loader type, whose generic
        // argument is only known at run time.
        var type = DesktopAssembly.GetType("Obmerio.ZalnoRen.Desktop.ModuleLoader", true)!;
        return (IModuleLoader)Activator.CreateInstance(type, modulesPath, Activator.CreateInstance(typeof(NullLogger<>).MakeGenericType(type)))!;
    }

    [Fact]
    public async Task The_start_registers_the_modules_folder_migrates_sqlite_runs_the_first_start_and_the_seeded_admin_logs_in()
    {
        var root = Directory.CreateTempSubdirectory("zr-desktop-").FullName;
        var appInfo = new AppInfo(root);
        var loader = Loader(Path.Combine(Desktop, "modules"));
        // Looks up a static extension class under the Desktop's HostBuilders namespace by name and
        // calls its method with the builder as the only argument, returning the builder it gives
        // back.
        IHostBuilder Step(IHostBuilder builder, string extensions, string method) =>
            (IHostBuilder)DesktopAssembly.GetType("Obmerio.ZalnoRen.Desktop.HostBuilders." + extensions, true)!.GetMethod(method)!.Invoke(null, [builder])!;
        try
        {
            // As the App constructor and CreateHostBuilder (AddAppLogging and the WPF registrations left out).
            UserSettingsManager.Instance.Initialize(appInfo);
            HostManager.AppInfo = appInfo;
            // The content root is the desktop folder, so the default builder reads its
            // appsettings.json. Autofac's factory is what lets
            // ConfigureContainer<ContainerBuilder> add registrations below.
            var builder = Host.CreateDefaultBuilder().UseContentRoot(Desktop).UseServiceProviderFactory(new AutofacServiceProviderFactory());
            // The steps apply in order: configuration, then app settings, then the DbContext
            // setup, each wrapping the builder the previous one returned.
            builder = Step(Step(Step(builder, "AddConfigurationHostBuilderExtensions", "AddConfiguration"), "AddAppSettingsHostBuilderExtensions", "AddAppSettings"), "AddDbContextHostBuilderExtensions", "AddDbContext");
            HostManager.Initialize(builder.ConfigureContainer<ContainerBuilder>(b =>
            {
                b.RegisterInstance(appInfo).As<IAppInfo>();
                b.RegisterInstance(UserSettingsManager.Instance).As<IUserSettingsManager>();
                loader.Load(b);
                b.RegisterInstance(TranslationSource.Instance).As<ITranslationSource>();
                // The data-change hook of the WPF shell (008).
                b.RegisterInstance(new NoDataActions()).As<IDataActionManager>();
            }).Build());

            var modules = loader.GetModules().Select(m => m.GetType().Name).ToList();
            Assert.Contains("IdentityEntityFrameworkCoreSqliteModule", modules);
            Assert.Contains("StartupApplicationModule", modules);
            // The current database and provider come from the desktop appsettings, which name a
            // Default database on SQLite.
            Assert.Equal(("Default", "Sqlite"), (HostManager.CurrentDatabaseName, HostManager.CurrentProviderName));

            // As App.MigrateCurrentDb: every migration service of the provider, on the setting's connection string.
            var setting = HostManager.GetDatabaseSetting("Default");
            // Only the SQLite migrators run. Each is initialized with the Default setting's
            // connection string before it migrates, and a failure names the context and its
            // exception.
            var migrators = HostManager.Host.Services.GetServices<IMigrationService>().Where(m => m.ProviderName == "Sqlite").ToList();
            Assert.NotEmpty(migrators);
            foreach (var migrator in migrators)
            {
                await migrator.InitAsync(setting.connectionString);
                var response = await migrator.MigrateAsync();
                Assert.True(response.IsSuccess, $"{migrator.ContextName}: {response.Exception}");
            }
            // The migrations create ZalnoRen.Lite.db under the temporary root given to AppInfo.
            Assert.True(File.Exists(Path.Combine(root, "ZalnoRen.Lite.db")));

            await HostManager.GetRequiredService<IStartupAppService>().InitializeAsync();

            var users = HostManager.GetRequiredService<IUserAppService>();
            // The seeded admin signs in with password 1 and is refused with password 2, so the
            // check cannot be one that always succeeds.
            Assert.True((await users.AuthenticateUserAsync(new NetworkCredential("admin", "1"))).Data);
            Assert.False((await users.AuthenticateUserAsync(new NetworkCredential("admin", "2"))).Data);
        }
        finally
        {
            // HostManager's host, settings, current names and app info are cleared for the next
            // test. The SQLite pools are cleared too, so the database file can be deleted with the
            // folder.
            if (HostManager.IsHostSet()) HostManager.Host.Dispose();
            HostManager.Clear();
            HostManager.DatabaseSettings = null!;
            HostManager.CurrentDatabaseName = HostManager.CurrentProviderName = null!;
            HostManager.AppInfo = null!;
            SqliteConnection.ClearAllPools();
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void A_dll_in_modules_that_is_no_managed_assembly_is_passed_over_and_the_modules_beside_it_still_load()
    {
        var folder = Directory.CreateTempSubdirectory("zr-modules-").FullName;
        try
        {
            // One real module assembly from the desktop build is placed beside the unreadable
            // file.
            File.Copy(Path.Combine(Desktop, "modules", "Obmerio.ZalnoRen.Lite.Note.Domain.dll"), Path.Combine(folder, "Obmerio.ZalnoRen.Lite.Note.Domain.dll"));
            // Writes a few bytes under a .dll name that cannot be read as a managed assembly.
            File.WriteAllBytes(Path.Combine(folder, "e_sqlite3.dll"), [0x4D, 0x5A, 1, 2, 3]);

            // Only the copied module is found, and the unreadable file is skipped without an
            // exception.
            Assert.Equal(["NoteDomainModule"], Loader(folder).GetModules().Select(m => m.GetType().Name));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// The app's folders under a temporary root; the user settings file, which nobody writes here,
    /// would be looked for under a product name of its own.
    /// </summary>
    private sealed class AppInfo(string root) : IAppInfo
    {
        /// <summary>
        /// The local and roaming paths both point at the temporary root, so files the start writes,
        /// such as the SQLite database, land where finally deletes them.
        /// </summary>
        public string LocalPath => root;
        public string RoamingPath => root;
        public string LocalLogsPath => Path.Combine(root, "Logs");
        public string LocalDataPath => Path.Combine(root, "Data");
        public string LocalUpdatesPath => Path.Combine(root, "Updates");
        public string CompanyName => "Obmerio Software";
        public string CompanyNamespace => "Obmerio";
        public string ProductName => "ZalnoRen";
        public string EditionName => "Lite";
        public string ProductNamespace => "ZalnoRen.Lite.Tests." + Path.GetFileName(root);
        public string AppNamespace => "Obmerio." + ProductNamespace;
        public string FullName => "Obmerio ZalnoRen Lite";
        public string Version => "1.0.0";
        public string[] SupportedCultures => ["tr-TR", "en-US"];
        /// <summary>
        /// SystemInfo stays empty, and SetSystemInfo does nothing.
        /// </summary>
        public string SystemInfo => string.Empty;
        public Task SetSystemInfo() => Task.CompletedTask;
    }
}
