/*
 * Builds the dependency-injection host in the constructor, then runs the whole startup sequence in
 * OnStartup under a splash screen: translations, culture, manager loading, system info, license
 * check, database migration, initial data setup, caches and embedded browser. Only after that does
 * base.OnStartup run, and ApplicationStart then drives the login window and the single reused main
 * window across login and logout. Global handlers log fatal errors, and OnExit stops the host and
 * shuts down the browser engine. HostManager is the shared service locator used throughout, so
 * nothing here may resolve services before the constructor has built and initialized the host.
 */
using Autofac;
using CefSharp;
using CefSharp.Wpf;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Internal;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Notification.Wpf.Constants;
using Notification.Wpf.Controls;
using Serilog;
using Serilog.Extensions.Logging;
using Obmerio.Abstractions.Common;
using Obmerio.Core.Common;
using Obmerio.Core.Config;
using Obmerio.Core.Data;
using Obmerio.Licensing.Helpers;
using Obmerio.Logging;
using Obmerio.ZalnoRen.Desktop.Core;
using Obmerio.ZalnoRen.Desktop.HostBuilders;
using Obmerio.ZalnoRen.Lite.Core.Common;
using Obmerio.ZalnoRen.Lite.Localization;
using Obmerio.ZalnoRen.Lite.Startup.Application.Contracts.Startups;
using Obmerio.ZalnoRen.Lite.Wpf.Core;
using Obmerio.ZalnoRen.Lite.Wpf.Services;
using Obmerio.ZalnoRen.Reports.Reports;
using Obmerio.Primitives.Helpers;
using Obmerio.Protector;
using Obmerio.Protector.Enums;
using Obmerio.Protector.Interfaces;
using Obmerio.Protector.Models.License;
using Obmerio.Protector.Models.Utils;
using Obmerio.Protector.Wpf;
using Obmerio.SystemInfo;
using Obmerio.Wpf.Abstractions.Services;
using Obmerio.Wpf.DevExpress.Localizers;
using Obmerio.Wpf.Helpers;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;

using LicenseManager = Obmerio.Protector.LicenseManager;


namespace Obmerio.ZalnoRen.Desktop;

/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App : Application
{
    /// <summary>
    /// Resolved from the container on every access, so it fails if read before
    /// HostManager.Initialize has run in the constructor.
    /// </summary>
    internal static ICultureManager CultureManager => HostManager.GetRequiredService<ICultureManager>();

    /// <summary>
    /// Order matters: culture and localization come first, AppInfo must be filled before
    /// UserSettingsManager and HostManager read it, and the host is built before
    /// InitializeComponent so that XAML resources can already resolve services.
    /// </summary>
    public App()
    {
        // Sets a fixed tr-TR culture on the UI thread until OnStartup switches to the culture
        // saved in user settings.
        var culture = new CultureInfo("tr-TR");
        Thread.CurrentThread.CurrentCulture = culture;
        Thread.CurrentThread.CurrentUICulture = culture;
        TranslationSource.Instance.AppResManager = Obmerio.ZalnoRen.Lite.Localization.Strings.ResourceManager;
        UnifiedLocalizerHelper.Initialize();
        HostManager.EntityAssemblyName = "Obmerio.ZalnoRen.Lite.Domain";
        // The supportedCultures array lists the culture names the application offers; OnStartup
        // still checks the saved name against what CultureManager actually loads.
        AppInfo.Instance.Initialize(
            companyName: "Obmerio Software",
            companyNamespace: "Obmerio",
            productName: "ZalnoRen",
            editionName: "Lite",
            productNamespace: "ZalnoRen.Lite",
            fullName: "Obmerio ZalnoRen Lite",
            supportedCultures: new[] { "en-US", "tr-TR", "az-Latn-AZ", "ar-SY" }
            );
        // Needs AppInfo initialized on the line above, and CreateHostBuilder reads
        // UserSettingsManager.Instance when it sets up logging.
        UserSettingsManager.Instance.Initialize(AppInfo.Instance, "settings.default.json");
        HostManager.AppInfo = AppInfo.Instance;
        // Builds the host but does not start it; OnStartup calls Host.Start.
        HostManager.Initialize(CreateHostBuilder().Build());
        InitializeComponent();
    }

    /// <summary>
    /// Runs before the instance constructor, so these DevExpress theme settings take effect before
    /// any DevExpress control is created.
    /// </summary>
    static App()
    {
        DevExpress.Xpf.Core.CompatibilitySettings.LegacyDefaultTheme = LegacyDefaultTheme.Office2019Colorful;
        DevExpress.Xpf.Core.CompatibilitySettings.AllowThemePreload = true;
        SvgImageSourceConverter.Register();

        // Registers this assembly and the one holding ProductDetailInfo with DevExpress
        // deserialization as allowed sources.
        DeserializationSettings.RegisterTrustedAssembly(typeof(App).Assembly);
        DeserializationSettings.RegisterTrustedAssembly(typeof(ProductDetailInfo).Assembly);
    }

    /// <summary>
    /// Uses the Autofac service provider factory, which lets ConfigureContainer take an Autofac
    /// ContainerBuilder; args defaults to null when called from the constructor.
    /// </summary>
    public static IHostBuilder CreateHostBuilder(string[] args = null)
    {
        // A logger factory backed by the static Serilog logger, created before the container
        // exists and handed to the application module for its own registrations.
        var loggerFactory = LoggerFactory.Create(builder =>
        {
            builder.AddSerilog();
        });
        return Host.CreateDefaultBuilder(args)
            .UseServiceProviderFactory(new Autofac.Extensions.DependencyInjection.AutofacServiceProviderFactory())
            .AddConfiguration()
            .AddAppLogging(AppInfo.Instance, UserSettingsManager.Instance)
            .AddAppSettings()
            .AddDbContext()
            .ConfigureContainer<Autofac.ContainerBuilder>(builder =>
            {
                builder.RegisterModule(new ZalnoRenAppModule(loggerFactory));
            });
    }

    /// <summary>
    /// Every startup step is awaited here in sequence on the UI thread; a failed database
    /// migration, or a refused license that leads to Shutdown, ends startup, and the splash stays
    /// up until the last step.
    /// </summary>
    protected override async void OnStartup(StartupEventArgs e)
    {
        // With explicit shutdown, closing the splash or the license window does not end the
        // process; every exit path must call Shutdown itself.
        ShutdownMode = ShutdownMode.OnExplicitShutdown;
        // register BEFORE awaiting startup tasks so early failures are logged
        RegisterGlobalExceptionLogging();

        Serilog.Log.Information("Application starting...");
        // Starts the host's hosted services before any of the services below are used.
        HostManager.Host.Start();

        Theme.RegisterPredefinedPaletteThemes();

        IUserSettingsManager userSettingsManager = HostManager.GetRequiredService<IUserSettingsManager>();
        // MainSettings supplies ThemeName here and later CultureName and DatabaseName; a missing
        // ThemeName arrives as null.
        var mainSettings = userSettingsManager.GetObjectValue("MainSettings");
        ApplicationThemeHelper.ApplicationThemeName = mainSettings["ThemeName"] as string;

        var ssvm = new DevExpress.Mvvm.DXSplashScreenViewModel()
        {
            Copyright = "All rights reserved",
            IsIndeterminate = true,
            Logo = new Uri("pack://application:,,,/Assets/Images/gellogo13.png", UriKind.RelativeOrAbsolute),
            Status = "Starting...",
            Tag = "",
            Title = "",
            Subtitle = "Powered by DevExpress"
        };

        var splashManager = DevExpress.Xpf.Core.SplashScreenManager.Create(() => new SplashScreen1(), ssvm);
        splashManager.Show(null, WindowStartupLocation.CenterOwner, true, InputBlockMode.None, 700);

        var tm = HostManager.GetRequiredService<ITranslationManager>();

        // The translation manager and translation source must both be initialized before ts[...]
        // is read for the splash status texts.
        await tm.Init();
        Serilog.Log.Information("Translation manager initialized.");

        var ts = HostManager.GetRequiredService<Obmerio.Core.Common.ITranslationSource>();
        await ts.InitAsync();

        NotificationConstants.MessagePosition = NotificationPosition.BottomRight;

        ssvm.Status = ts["SettingUpCulture"];

        CultureManager.LoadCultures();

        // Falls back to tr-TR when no culture is saved or the saved one is not among the loaded
        // cultures; for example, a saved "en-us" matches "en-US" ignoring case, while an unloaded
        // "fr-FR" becomes tr-TR.
        string cultureName = mainSettings["CultureName"] as string ?? "tr-TR";

        if (!CultureManager.Cultures.Any(w => string.Equals(w.CultureName, cultureName, StringComparison.OrdinalIgnoreCase)))
        {
            cultureName = "tr-TR";
        }

        CultureManager.ChangeCulture(cultureName);

        ssvm.Status = ts["SettingUpCurrencyType"];

        // Loads every registered IManagerLoader one after another, in the order the container
        // returns them, and logs each one's type name.
        foreach (var manager in HostManager.Host.Services.GetServices<IManagerLoader>())
        {
            manager.Load();
            Serilog.Log.Information("{0} manager initialized.", manager.GetType().Name);
        }

        ssvm.Status = ts["GettingSystemInfo"] ?? "Getting system information...";
        await AppInfo.Instance.SetSystemInfo();

        // Captured as JSON before licensing and sent later by ReportSystemInfoAsync, once the
        // license check is done.
        var systemInfo = await HostManager.GetRequiredService<ISystemInfoProvider>().GetStableSystemInfoAsJsonAsync();

        // License check before DB migration
        ssvm.Status = ts["PreparingLicenseInfo"] ?? "Preparing license information...";
        // Configures the license client before the client id, system info and license check below
        // use it.
        LicenseManager.Configure(options =>
        {
            options.ServerBaseEndpoint = "https://warden.example/api/licenses";
            options.HardwareIdentifier = new DefaultHardwareIdentifier();
            options.HeartbeatInterval = TimeSpan.FromMinutes(1);
            options.OfflineGracePeriod = TimeSpan.FromDays(7);
        });

        LicenseManager.SetLogger(new SerilogLoggerFactory(Serilog.Log.Logger).CreateLogger(nameof(LicenseManager)));

        var asm = typeof(App).Assembly;

        // Reuses the client id kept in the registry state under this assembly's name; if there is
        // none, a new GUID is created for this run.
        string? clientId = LicenseHelper.ReadRegistryState(asm.GetName().Name)?.ClientId;
        if (clientId == null)
        {
            clientId = Guid.NewGuid().ToString();
        }

        LicenseManager.SetClientId(Guid.Parse(clientId));
        LicenseManager.SetSystemInfo(AppInfo.Instance.SystemInfo);

        // Checks the license embedded as a resource in this assembly.
        var licenseResult = await LicenseHelper.LicenseCheck(asm,
            "Obmerio.ZalnoRen.Desktop.obmerio-zalnoren-lite.lsx", "LICENSE_FILE_PASSWORD");
        // When the license is not valid, the splash is hidden and the license view is shown; its
        // callback restores the splash and re-checks silently, and Shutdown is called if the user
        // cancels or the license is still invalid.
        if (licenseResult.Status != LicenseStatus.Valid)
        {
            splashManager.Close();

            await AppCommands.ShowSimpleView("LicenseManagement", true, null,
                async args =>
                {
                    // ── Recreate splash overlay ───────────────────────────────────
                    splashManager.Show(null, WindowStartupLocation.CenterOwner, true, InputBlockMode.None, 700);
                    // Trial start or license key applied successfully → recheck silently
                    if (args.Cancel == false)
                    {
                        licenseResult = await LicenseHelper.LicenseCheck(ValidationMode.Silent);
                        if (licenseResult.Status != LicenseStatus.Valid)
                        {
                            Shutdown();
                        }
                    }
                    else
                    {
                        Shutdown();
                    }
                });
        }

        // Sends the system info gathered earlier, with no cancellation.
        await AppWorkerHostedService.ReportSystemInfoAsync(CancellationToken.None, systemInfo);

        Serilog.Log.Information("License check completed.");

        // ── Normal startup: show existing splash and do DB work ──────────
        ssvm.Status = ts["SettingUpDatabase"];

        Serilog.Log.Information("Starting database migration...");

        var configuration = HostManager.GetRequiredService<IConfiguration>();

        // An empty or missing DatabaseName is treated as "Default".
        var dbName = mainSettings["DatabaseName"] as string;
        dbName = string.IsNullOrEmpty(dbName) ? "Default" : dbName;

        var db = HostManager.GetDatabaseSetting(dbName);

        // When HostManager has no setting under that name, the DatabaseSettings section of the
        // configuration is bound to a list and searched by name.
        if (db == null)
        {
            var dbSettings = new List<DatabaseSetting>();
            configuration.GetSection("DatabaseSettings").Bind(dbSettings);

            db = dbSettings.FirstOrDefault(s => s.name == dbName);
        }

        // Example: with no matching setting at all, the provider is "MsSql" and the connection
        // string comes from GetConnectionString(dbName), or from "Default" if that is null.
        var dbProvider = string.IsNullOrEmpty(db?.providerName) ? "MsSql" : db.providerName;
        var dbConnString = string.IsNullOrEmpty(db?.connectionString) ? configuration.GetConnectionString(dbName) : db.connectionString;

        if (dbConnString == null)
            dbConnString = configuration.GetConnectionString("Default");

        // A failed migration ends startup here, so initialization, caches and the browser engine
        // never start.
        if (!await MigrateCurrentDb(dbProvider, dbConnString))
        {
            Shutdown();
            return;
        }

        // ── Actual DB work under existing splash ──
        ssvm.Status = ts["SettingUpApplication"];
        // Runs after migration, because it works against the migrated database.
        var startupAppService = HostManager.GetRequiredService<IStartupAppService>();
        await startupAppService.InitializeAsync();
        Serilog.Log.Information("Initial identity and adjustment setup verified.");

        // Efsiz sinifralarin imgelerinin guncellenmesi
        var execAsync = HostManager.GetRequiredService<IExecuteAsync>("UpdateImageFilesManager");
        // The executor is resolved by the key "UpdateImageFilesManager" and runs to completion
        // before the caches load.
        await execAsync.ExecuteAsync();
        Serilog.Log.Information("Image files updated.");

        ssvm.Status = ts["SettingUpCaches"];
        ssvm.Tag = string.Empty;
        // While caches load, each progress text from the cache manager is shown in the splash Tag.
        var dynamicCacheManager = HostManager.GetRequiredService<DynamicCacheManager>();
        EventHandler<TextEventArgs> onCacheLoading = (_, args) => ssvm.Tag = args.Text;
        dynamicCacheManager.LoadingStatusChanged += onCacheLoading;

        try
        {
            await dynamicCacheManager.InitAsync();
        }
        finally
        {
            // The handler is detached in finally, so even when InitAsync throws, the cache manager
            // no longer holds or updates the splash view model.
            dynamicCacheManager.LoadingStatusChanged -= onCacheLoading;
        }
        Serilog.Log.Information("Data caches initialized.");

        // Cef baslatma
        AppUtils.CefInitialize();
        Serilog.Log.Information("Cef initialized.");

        // ── Close splash after all startup work is done ──
        splashManager.Close();

        // Raises the Startup event only now, so its handlers run after all the startup work above.
        base.OnStartup(e);
    }

    /// <summary>
    /// Called before the first await in OnStartup, so failures during startup are logged too.
    /// </summary>
    private void RegisterGlobalExceptionLogging()
    {
        // UI thread exceptions
        DispatcherUnhandledException += OnDispatcherUnhandledException;

        // non-UI exceptions
        AppDomain.CurrentDomain.UnhandledException += OnAppDomainUnhandledException;

        // unobserved task exceptions
        System.Threading.Tasks.TaskScheduler.UnobservedTaskException += OnUnobservedTaskException;
    }

    /// <summary>
    /// Logs and flushes but leaves e.Handled unchanged, so WPF's default handling of the exception
    /// still applies; the empty catch keeps the handler from throwing.
    /// </summary>
    private void OnDispatcherUnhandledException(object? sender, DispatcherUnhandledExceptionEventArgs e)
    {
        try
        {
            Serilog.Log.Fatal(e.Exception, "Unhandled UI exception");
            Serilog.Log.CloseAndFlush();
        }
        catch { }
    }

    /// <summary>
    /// ExceptionObject need not be an Exception, so the non-Exception case logs the object itself
    /// along with IsTerminating.
    /// </summary>
    private void OnAppDomainUnhandledException(object? sender, System.UnhandledExceptionEventArgs e)
    {
        try
        {
            if (e.ExceptionObject is Exception ex)
                Serilog.Log.Fatal(ex, "Unhandled exception (IsTerminating={IsTerminating})", e.IsTerminating);
            else
                Serilog.Log.Fatal("Unhandled exception (non-Exception) (IsTerminating={IsTerminating}): {ExceptionObject}", e.IsTerminating, e.ExceptionObject);
            Serilog.Log.CloseAndFlush();
        }
        catch { }
    }

    /// <summary>
    /// Fires when a faulted task with an unobserved exception is finalized; it logs the exception
    /// without calling SetObserved.
    /// </summary>
    private void OnUnobservedTaskException(object? sender, System.Threading.Tasks.UnobservedTaskExceptionEventArgs e)
    {
        try
        {
            Serilog.Log.Fatal(e.Exception, "Unobserved task exception");
            Serilog.Log.CloseAndFlush();
        }
        catch { }
    }

    /// <summary>
    /// Stops the host, then releases the browser engine, then flushes the log, so the shutdown
    /// messages are written before the logger closes.
    /// </summary>
    protected override void OnExit(ExitEventArgs e)
    {
        // StopAsync runs on a thread-pool thread and is waited on synchronously, so its
        // continuations do not need the UI dispatcher that is blocked here.
        Task.Run(() => HostManager.Host.StopAsync()).GetAwaiter().GetResult();
        HostManager.Host.Dispose();

        Cef.Shutdown();
        Serilog.Log.Information("Cef shutdown completed.");

        try
        {
            Serilog.Log.Information("Application exiting...");
            Serilog.Log.CloseAndFlush();
        }
        catch { }

        base.OnExit(e);
    }

    /// <summary>
    /// Runs every migrator whose ProviderName matches the provider, ignoring case; returns true
    /// when none fail, which includes the case where no migrator matches.
    /// </summary>
    private async Task<bool> MigrateCurrentDb(string providerName, string connectionString)
    {
        var migrators = HostManager.Host.Services.GetServices<IMigrationService>()
            .Where(m => m.ProviderName.Equals(providerName, StringComparison.OrdinalIgnoreCase))
            .ToList();

        bool hasError = false;
        // Each migrator is initialized with the connection string and then migrated; a failure is
        // logged and the loop still goes on with the rest.
        foreach (var migrator in migrators)
        {
            await migrator.InitAsync(connectionString);
            var response = await migrator.MigrateAsync();
            if (!response.IsSuccess)
            {
                Serilog.Log.Error(response.Exception, "Error during migration of {ContextName}: {Message}", migrator.ContextName, response.Message);
                hasError = true;
            }
        }

        // One confirmation message is shown for all failures together, and its callback does
        // nothing.
        if (hasError)
        {
            Msg.Confirm("Veritabanı erişiminde sorun yaşandı! İşlem kayıtlarını kontrol ediniz.",
                (s, e) => { }, true);
        }

        return !hasError;
    }

    /// <summary>
    /// Attached only while the login window stands for a user backing out of login; the
    /// login-success path detaches it before closing the window.
    /// </summary>
    private void OnLoginWindowClosed(object? sender, EventArgs e)
    {
        Serilog.Log.Information("Login window closed. Shutting down.");
        Shutdown();
    }

    /// <summary>
    /// Sets up the login window and the handlers that move between login and the main window; the
    /// captured loginWindow, mainWindow and isLoggingOut variables are shared state for both
    /// lambdas below.
    /// </summary>
    protected void ApplicationStart(object sender, StartupEventArgs e)
    {
        IApplicationSettings applicationSettings = HostManager.GetRequiredService<IApplicationSettings>();
        // Loads application settings before login; they are filled from the user's properties on
        // each successful login.
        applicationSettings.LoadData();
        ICurrentUser currentUser = HostManager.GetRequiredService<ICurrentUser>();
        PermissionSource permissionSource = PermissionSource.Instance;
        ILayoutManager layoutManager = HostManager.GetRequiredService<ILayoutManager>();

        ILoginWindow loginWindow = HostManager.GetRequiredService<ILoginWindow>();
        loginWindow.Name = "quickLoginWindow";
        ILoginViewModel vm = HostManager.GetRequiredService<ILoginViewModel>();
        loginWindow.DataContext = vm;

        // Closing the login window by hand shuts the application down.
        if (loginWindow is Window lw) lw.Closed += OnLoginWindowClosed;

        loginWindow.Show();
        loginWindow.BringIntoView();

        // track whether we're performing a programmatic logout restart to avoid closing MainWindow
        bool isLoggingOut = false;

        // Keep a reference so we can reuse the same MainWindow instance if the user logs out
        IMainWindow? mainWindow = null;

        // On each successful login this shows the main window, starts the assistant on it and
        // closes whichever login window is current, since the logout handler reassigns
        // loginWindow.
        EventHandler currentUser_LoginSuccess = async (s, ev) =>
        {
            // The main window and its view model are created on the first login only and reused
            // after later logouts, so size, handlers and view model are set up once.
            if (mainWindow == null)
            {
                mainWindow = HostManager.GetRequiredService<IMainWindow>();
                mainWindow.Name = "mainWindow";
                var mainVm = HostManager.GetRequiredService<IMainViewModel>();
                mainWindow.DataContext = mainVm;

                // The view model is initialized when the window has loaded, not when it is
                // created.
                mainWindow.Loaded += async (t, re) =>
                {
                    await mainVm.InitializeAsync(mainWindow);
                };

                if (mainWindow is Window mWindow)
                {
                    Application.Current.MainWindow = mWindow;

                    // If the main user window is closed while we are NOT logging out,
                    // close all secondary windows and shutdown the application.
                    mWindow.Closed += async (by, du) =>
                    {
                        // Stops the assistant on every close of the main window, including a close
                        // that happens during logout.
                        await HostManager.GetRequiredService<IClippyAssistantService>().StopAsync();

                        // A close that is not part of a logout closes all open windows and ends
                        // the application.
                        if (!isLoggingOut)
                        {
                            var windows = Application.Current.Windows.OfType<Window>().ToList();
                            foreach (var w in windows)
                            {
                                w.Close();
                            }

                            Application.Current.Shutdown();
                        }
                    };
                }

                // Size is set only when the window is first created, so any size the user changes
                // is kept across logouts.
                mainWindow.Width = 1200d;
                mainWindow.Height = 680d;
            }

            // Applies the logged-in user's properties to the settings and the permission source
            // before the main window is shown.
            applicationSettings.SetProperties(currentUser.Properties);

            permissionSource.CurrentUser = currentUser;

            mainWindow.Show();
            if (mainWindow is Window mw) await HostManager.GetRequiredService<IClippyAssistantService>().StartAsync(mw);

            // close login window after main window is shown
            if (loginWindow is Window lw) lw.Closed -= OnLoginWindowClosed;
            // The close handler is removed first so that closing the login window after success
            // does not trigger OnLoginWindowClosed and shut down.
            loginWindow.Close();
        };

        // Logout resolves a fresh login window but reuses the same login view model with user and
        // password cleared, hides rather than closes the main window, and closes every other
        // window.
        EventHandler currentUser_Logout = async (s, ev) =>
        {
            // Raised for the length of the logout so that any main-window close in between does
            // not shut the application down.
            isLoggingOut = true;

            await HostManager.GetRequiredService<IClippyAssistantService>().StopAsync();

            // Open a new login window (do not show main window) so user can login again
            loginWindow = HostManager.GetRequiredService<ILoginWindow>();
            loginWindow.Name = "quickLoginWindow";

            vm.SetSelectedUserNull();
            vm.SetPasswordNull();
            loginWindow.DataContext = vm;

            if (loginWindow is Window lw) lw.Closed += OnLoginWindowClosed;

            loginWindow.Show();
            loginWindow.BringIntoView();

            // Hide main window to avoid closing the application entirely
            (mainWindow as Window)?.Hide();
            // Windows named quickLoginWindow or mainWindow survive; every other open window is
            // closed.
            foreach (Window w in Application.Current.Windows.OfType<Window>().ToList()
                 .Where(x => x.Name != "quickLoginWindow" && x.Name != "mainWindow"))
            {
                w.Close();
            }

            isLoggingOut = false;
        };

        // attach handlers
        currentUser.LoginSuccess += currentUser_LoginSuccess;
        // Both handlers stay attached for the lifetime of the application, so every later login
        // and logout reuses the same captured state.
        currentUser.Logout += currentUser_Logout;
    }
}
