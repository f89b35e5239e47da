/*
 * Boots the WPF application. The constructor fixes the Turkish culture and localization, then
 * builds the generic host and hands it to HostManager. OnStartup starts that host behind a splash
 * screen and runs its setup steps one after another, updating the splash status text between them:
 * translations, culture, lookup lists, license check, database migration, initial data, report and
 * image files, caches and Cef. ApplicationStart shows the quick-login window and hooks the current
 * user's LoginSuccess and Logout events to swap between the login and main windows. Global
 * handlers log fatal errors and flush Serilog; OnExit stops the host, shuts Cef down and flushes
 * the log last.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Runtime.Versioning;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Internal;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Notification.Wpf.Constants;
using Notification.Wpf.Controls;
using Serilog;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Obmerio.Core.Data;
using Obmerio.Licensing.Helpers;
using Obmerio.Licensing.Wpf.Windows;
using Obmerio.Logging;
using Obmerio.ZalnoRen.Lite.Case.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.Core;
using Obmerio.ZalnoRen.Lite.Core.Common;
using Obmerio.ZalnoRen.Lite.Core.Settings;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Services;
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.HostBuilders;
using Obmerio.ZalnoRen.Lite.Identity.Wpf.ViewModels;
using Obmerio.ZalnoRen.Lite.Identity.Wpf.Windows;
using Obmerio.ZalnoRen.Lite.Reminder.Application.Contracts.Common;
using Obmerio.ZalnoRen.Lite.ViewModels;
using Obmerio.ZalnoRen.Lite.Windows;
using Obmerio.Wpf.Common;
using Obmerio.Wpf.Helpers;
using Obmerio.Wpf.Localizers;
using Obmerio.Wpf.Primitives.Helpers;
using CefSharp;
using Obmerio.Devices.Scale.Wpf.Common;
using Obmerio.ZalnoRen.Reports.Reports;
namespace Obmerio.ZalnoRen.Lite;

public partial class App
{
    /// <summary>
    /// Resolved from the host on every access, so it only works after HostManager.Initialize has
    /// run in the constructor.
    /// </summary>
    internal static ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    public App()
    {
        // Fixes tr-TR on the UI thread and in the localizer before any resources load; the culture
        // saved in the user's settings is applied later in OnStartup through CultureManager.
        var cultureInfo = new CultureInfo("tr-TR");
        Thread.CurrentThread.CurrentCulture = cultureInfo;
        Thread.CurrentThread.CurrentUICulture = cultureInfo;
        L.UseDynamicLocalization = true;
        L.Manager.Culture = cultureInfo;
        L.DefaultResourceManager = Localization.Strings.ResourceManager;
        L.Manager.ResourceManager = Localization.Strings.ResourceManager;
        UnifiedLocalizerHelper.Initialize();
        HostManager.EntityAssemblyName = "Obmerio.ZalnoRen.Lite.Domain";
        AppInfo.Instance.Initialize("Obmerio Software", "Obmerio", "ZalnoRen", "Lite", "ZalnoRen.Lite", "Obmerio ZalnoRen Lite",
            new[] { "en-US", "tr-TR", "az-Latn-AZ", "ar-SY" });
        // Must run before CreateHostBuilder, because AddAppLogging receives
        // UserSettingsManager.Instance.
        UserSettingsManager.Instance.Initialize(AppInfo.Instance, "settings.default.json");
        // The host is built here but only started in OnStartup, so services can be resolved from
        // it before its hosted lifetime begins.
        HostManager.Initialize(CreateHostBuilder(null).Build());
        InitializeComponent();
    }

    static App()
    {
        // The static constructor runs before the instance constructor, so these theme and
        // deserialization settings are in place before any XAML or theme is loaded.
        CompatibilitySettings.LegacyDefaultTheme = LegacyDefaultTheme.Office2016White;
        CompatibilitySettings.AllowThemePreload = true;
        SvgImageSourceConverter.Register();
        DeserializationSettings.RegisterTrustedAssembly(typeof(App).Assembly);
        DeserializationSettings.RegisterTrustedAssembly(typeof(ProductDetailInfo).Assembly);
    }

    /// <summary>
    /// The extension calls run in the order written. The constructor passes null, so no
    /// command-line arguments reach the default configuration.
    /// </summary>
    public static IHostBuilder CreateHostBuilder(string[]? args = null)
    {
        return Host.CreateDefaultBuilder(args)
            .AddConfiguration()
            .AddAppLogging(AppInfo.Instance, UserSettingsManager.Instance)
            .AddAppSettings()
            .AddDbContext()
            .AddServices()
            .AddStores()
            .AddViewModels()
            .AddViews();
    }

    protected override async void OnStartup(StartupEventArgs e)
    {
        // Keeps the process alive while the splash and license windows open and close;
        // ApplicationStart later switches to OnLastWindowClose.
        ShutdownMode = ShutdownMode.OnExplicitShutdown;
        // Registered first so that failures in the startup steps below are logged too.
        RegisterGlobalExceptionLogging();
        Log.Information("Application starting...");
        HostManager.Host.Start();
        Theme.RegisterPredefinedPaletteThemes();
        var um = HostManager.GetRequiredService<IUserSettingsManager>();
        // Falls back to a new MainSettings when none is stored; the null-conditional reads below
        // still guard against a null result.
        var mainSettings = um.GetObject("MainSettings", new MainSettings());
        ApplicationThemeHelper.ApplicationThemeName = mainSettings?.ThemeName;
        var ssvm = new DXSplashScreenViewModel
        {
            Copyright = "All rights reserved",
            IsIndeterminate = true,
            Logo = new Uri("pack://application:,,,/Assets/Images/gellogo13.png",
                UriKind.RelativeOrAbsolute),
            Status = "Starting...",
            Title = "",
            Subtitle = "Powered by DevExpress"
        };
        var splashManager = SplashScreenManager.Create(() => new SplashScreen1(), ssvm);
        splashManager.Show(owner: null, WindowStartupLocation.CenterOwner, true, InputBlockMode.None, 700);

        await HostManager.GetRequiredService<ITranslationManager>().Init();
        Log.Information("Translation manager initialized.");

        var ts = HostManager.GetRequiredService<ITranslationSource>();
        await ts.InitAsync();
        NotificationConstants.MessagePosition = NotificationPosition.TopRight;

        ssvm.Status = ts["SettingUpCulture"];
        CultureManager.LoadCultures();
        // The saved culture is kept only if it matches a loaded culture, ignoring case; for
        // example, a saved "fr-FR" that is not in the list becomes "tr-TR".
        var culture = mainSettings?.CultureName ?? "tr-TR";
        if (!CultureManager.Cultures.Any(w => string.Equals(w.CultureName, culture, StringComparison.OrdinalIgnoreCase)))
            culture = "tr-TR";
        CultureManager.ChangeCulture(culture);

        ssvm.Status = ts["SettingUpCurrencyType"];
        CurrencyTypeManager.LoadCurrencyTypes();
        ReceiptTypeManager.LoadReceiptTypes();
        CaseTransactionTypeManager.LoadTransactionTypeFilters();
        UnitTypeManager.LoadUnitTypeFilters();
        ShipmentStatusManager.LoadShipmentStatuFilters();
        PaymentTypeManager.LoadPaymentTypeFilters();
        LayoutSizeManager.LoadLayoutSizes();
        ScaleBrandManager.LoadScaleBrands();
        FileGroupTypeManager.LoadFileGroupTypeFilters();

        var assy = Assembly.GetAssembly(typeof(App))!;
        // The result is stored in AppLicenseManager so other code can read the license state.
        var licenseResult =
            await LicenseHelper.LicenseCheck(assy, "Obmerio.ZalnoRen.Lite.obmerio-zalnoren-lite.lsx", "<LICENSE_PASSWORD>", false);
        AppLicenseManager.Instance.SetLicenseInfo(licenseResult);
        // On an invalid license the splash is closed and the license management view is shown. Its
        // callback shows the splash again and, unless the user cancelled, checks the license again
        // and calls Shutdown if it is still not valid.
        if (licenseResult.Status != Protector.Enums.LicenseStatus.Valid)
        {
            splashManager.Close(immediately: false);
            await AppCommands.ShowSimpleView("LicenseManagement", true, null, async p =>
            {
                splashManager.Show(owner: null, WindowStartupLocation.CenterOwner, true, InputBlockMode.None, 700);
                if (!p.Cancel)
                {
                    licenseResult =
                        await LicenseHelper.LicenseCheck(assy, "Obmerio.ZalnoRen.Lite.obmerio-zalnoren-lite.lsx", "<LICENSE_PASSWORD>", false);
                    AppLicenseManager.Instance.SetLicenseInfo(licenseResult);
                    if (licenseResult.Status != Protector.Enums.LicenseStatus.Valid)
                        Shutdown();
                }
            });
        }
        Log.Information("License check completed.");

        ssvm.Status = ts["SettingUpDatabase"];
        Log.Information($"Starting database migration...");
        var config = HostManager.GetRequiredService<IConfiguration>();
        // The database name comes from MainSettings or is "Default". The entry is looked up
        // through HostManager, then in the "DatabaseSettings" section by exact name. The provider
        // defaults to "MsSql", and the connection string falls back to the named connection
        // string, then to "Default". Example: with an empty name and no entry, the provider is
        // MsSql and ConnectionStrings:Default is used.
        var dbName = mainSettings?.DatabaseName;
        dbName = string.IsNullOrEmpty(dbName) ? "Default" : dbName;
        var db = HostManager.GetDatabaseSetting(dbName);
        if (db == null)
        {
            var dbCols = new List<DatabaseSetting>();
            config.GetSection("DatabaseSettings").Bind(dbCols);
            db = dbCols.FirstOrDefault(s => s.name == dbName);
        }
        var provider = string.IsNullOrEmpty(db?.providerName) ? "MsSql" : db.providerName;
        var conn = string.IsNullOrEmpty(db?.connectionString) ? config.GetConnectionString(dbName) : db.connectionString;
        conn ??= config.GetConnectionString("Default");

        // Migration finishes before initial data, reports and caches are set up, since these steps
        // run after it in sequence.
        await MigrateCurrentDb(provider, conn);

        ssvm.Status = ts["SettingUpApplication"];
        var service = new InitialDataService();
        await service.Init();
        Log.Information($"Initial data setup completed.");

        var um1 = new UpdateReportsManager();
        await um1.UpdateReportFiles();
        Log.Information($"Report files updated.");

        var um2 = new UpdateImageFilesManager();
        await um2.UpdateImageFiles();
        Log.Information($"Image files updated.");
        
        ssvm.Status = ts["SettingUpCaches"];
        await DynamicCacheManager.Init();
        Log.Information($"Data caches initialized.");

        AppUtils.CefInitialize();
        Log.Information($"Cef initialized.");
        
        // The splash closes only after every step has finished.
        splashManager.Close(immediately: false);

        // Raises the Startup event, so its handlers run only after all of the initialization
        // above.
        base.OnStartup(e);
    }

    private void RegisterGlobalExceptionLogging()
    {
        // UI thread exceptions
        DispatcherUnhandledException += OnDispatcherUnhandledException;

        // Non-UI .NET thread exceptions (might crash the app)
        AppDomain.CurrentDomain.UnhandledException += OnAppDomainUnhandledException;

        // Unobserved task exceptions (fire-and-forget tasks)
        TaskScheduler.UnobservedTaskException += OnUnobservedTaskException;
    }

    /// <summary>
    /// Logs and flushes but leaves e.Handled unset, so WPF's default handling of the exception
    /// still applies.
    /// </summary>
    private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
    {
        try
        {
            Log.Fatal(e.Exception, "Unhandled UI exception");
            Log.CloseAndFlush();
        }
        catch
        {
            // ignore
        }
    }

    private void OnAppDomainUnhandledException(object? sender, UnhandledExceptionEventArgs e)
    {
        try
        {
            // ExceptionObject is typed as object and may not be an Exception, so that case is
            // logged with the raw object instead.
            if (e.ExceptionObject is Exception ex)
                Log.Fatal(ex, "Unhandled exception (IsTerminating={IsTerminating})", e.IsTerminating);
            else
                Log.Fatal("Unhandled exception (non-Exception) (IsTerminating={IsTerminating}): {ExceptionObject}",
                    e.IsTerminating, e.ExceptionObject);

            Log.CloseAndFlush();
        }
        catch
        {
            // ignore
        }
    }

    private void OnUnobservedTaskException(object? sender, UnobservedTaskExceptionEventArgs e)
    {
        try
        {
            Log.Fatal(e.Exception, "Unobserved task exception");
            Log.CloseAndFlush();
        }
        catch
        {
            // ignore
        }
    }

    /// <summary>
    /// The host is stopped and disposed first, then Cef is shut down. The log is flushed last so
    /// the shutdown messages are still written.
    /// </summary>
    protected override async void OnExit(ExitEventArgs e)
    {
        await HostManager.Host.StopAsync();
        HostManager.Host.Dispose();

        Cef.Shutdown();
        Log.Information($"Cef shutdown completed.");

        try
        {
            Log.Information("Application exiting...");
            Log.CloseAndFlush();
        }
        catch
        {
            // ignored
        }

        base.OnExit(e);
    }

    /// <summary>
    /// Selects every registered IMigrationService whose ProviderName matches providerName, ignoring
    /// case. Each one is given the connection string and then migrated. A failure is logged per
    /// context and does not stop the remaining migrators. If no migrator matches, nothing runs and
    /// no message appears.
    /// </summary>
    private async Task MigrateCurrentDb(string providerName, string? connectionString)
    {
        var migrators = HostManager.Host.Services.GetServices<EntityFrameworkCore.Abstractions.Services.IMigrationService>()
            .Where(m => m.ProviderName.Equals(providerName, StringComparison.OrdinalIgnoreCase))
            .ToList();

        var hasError = false;
        foreach (var migrator in migrators)
        {
            await migrator.InitAsync(connectionString);
            var result = await migrator.MigrateAsync();
            if (!result.IsSuccess)
            {
                Log.Error(result.Exception, "Error during migration of {ContextName}: {Message}", migrator.ContextName, result.Message);
                hasError = true;
            }
        }

        // A single confirmation is shown after all migrators have run; its Turkish text says
        // database access failed and asks the user to check the logs.
        if (hasError)
            Msg.Confirm("Veritabanı erişiminde sorun yaşandı! İşlem kayıtlarını kontrol ediniz.", (_, _) => { }, true, null);
    }

    protected void ApplicationStart(object sender, StartupEventArgs e)
    {
        // These services are resolved once and captured by the event handlers below, so login and
        // logout reuse the same instances.
        var appsettings = HostManager.GetRequiredService<IApplicationSettings>();
        appsettings.LoadData();
        var currentUser = HostManager.GetRequiredService<ICurrentUser>();
        var ps = PermissionSource.Instance;
        var layoutManager = HostManager.GetRequiredService<ILayoutManager>();
        // From here the app ends when its last window closes. Each handler below opens its new
        // window before closing the old one, so the window count never drops to zero during a
        // swap.
        ShutdownMode = ShutdownMode.OnLastWindowClose;

        var loginWindow = new QuickLoginWindow();
        loginWindow.Name = "quickLoginWindow";
        var loginWindowVm = HostManager.GetRequiredService<QuickLoginViewModel>();
        loginWindow.DataContext = loginWindowVm;
        loginWindow.Show();
        loginWindow.BringIntoView();

        // On each successful login a new main window is built with its view model. The user's
        // properties are pushed into the application settings and the permission source before the
        // window is shown. The view model is initialized asynchronously once the window has
        // loaded.
        currentUser.LoginSuccess += (_, _) =>
        {
            var mainWindow = new MainWindow();
            mainWindow.Name = "mainWindow";
            var vm = HostManager.GetRequiredService<MainViewModel>();
            mainWindow.DataContext = vm;
            mainWindow.Loaded += async (a, _) => { await vm.InitializeAsync((MainWindow)a); };
            appsettings.SetProperties(currentUser.Properties);
            ps.CurrentUser = currentUser;
            mainWindow.Show();
            mainWindow.Width = 1200;
            mainWindow.Height = 680;
            // Refers to the captured variable, which the Logout handler reassigns, so after a
            // re-login this closes the newest login window.
            loginWindow.Close();
        };
        currentUser.Logout += (_, _) =>
        {
            // Reuses the same view model with the selected user and password cleared, so the
            // earlier LoginSuccess handler stays wired to the same currentUser.
            loginWindow = new QuickLoginWindow();
            loginWindow.Name = "quickLoginWindow";
            loginWindowVm.SelectedUser = null;
            loginWindowVm.Password = null!;
            loginWindow.DataContext = loginWindowVm;
            loginWindow.Show();
            loginWindow.BringIntoView();
            // Every window is closed except those named "quickLoginWindow", which spares the login
            // window just shown.
            foreach (Window window in Current.Windows)
                if (window.Name != "quickLoginWindow")
                    window.Close();
        };
    }
}
