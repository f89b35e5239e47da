/*
 * Builds test hosts with the Identity, Adjustment and Startup modules for every provider, plus a
 * key-only translation source. Variants add the customer and stock modules, or the seed services
 * of other features. StartAsync takes a built host, migrates it, checks that the SQLite identity
 * and adjustment contexts were migrated, and runs the first-run setup. It returns the same host so
 * the caller can still dispose it with using.
 */
using Autofac;
using Autofac.Core;
using Obmerio.Core.Common;
using Obmerio.Abstractions.Data;
using Obmerio.ZalnoRen.Lite.Adjustment.Application;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Identity.Application;
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Startup.Application;
using Obmerio.ZalnoRen.Lite.Startup.Application.Contracts.Startups;
using Obmerio.ZalnoRen.Lite.Startup.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Bank.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.Location.EntityFrameworkCore.Repositories;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Repositories;
using ZalnoRen.Tests.Shared;
using Xunit;

namespace ZalnoRen.Tests.Identity;

/// <summary>
/// The Identity, Adjustment and Startup modules as the program loads them (every provider's), on the
/// shared test host; StartAsync migrates as App.MigrateCurrentDb does and runs the first-run setup.
/// </summary>
internal static class IdentityHost
{
    /// <summary>
    /// Any extra modules are registered before the fixed list; Autofac resolves a single service to
    /// its last registration, so the fixed list's registration wins wherever both register the same
    /// service.
    /// </summary>
    private static IModule[] Modules(params IModule[] more) =>
    [
        .. more,
        new IdentityEntityFrameworkCoreModule(), new IdentityEntityFrameworkCoreSqliteModule(),
        new IdentityEntityFrameworkCorePostgreSqlModule(), new IdentityEntityFrameworkCoreSqlServerModule(),
        new AdjustmentEntityFrameworkCoreModule(), new AdjustmentEntityFrameworkCoreSqliteModule(),
        new AdjustmentEntityFrameworkCorePostgreSqlModule(), new AdjustmentEntityFrameworkCoreSqlServerModule(),
        new StartupEntityFrameworkCoreModule(),
        new IdentityApplicationModule(), new AdjustmentApplicationModule(), new StartupApplicationModule(),
        new ServicesOfTheWpfHost()
    ];

    public static ZalnoRenTestHost Sqlite() => ZalnoRenTestHost.Sqlite(Modules());

    /// <summary>
    /// With the stock modules whose documents name users (customers first: the documents' foreign
    /// key names their table).
    /// </summary>
    public static ZalnoRenTestHost SqliteWithStock() => ZalnoRenTestHost.Sqlite(Modules(
        new CustomerEntityFrameworkCoreModule(), new CustomerEntityFrameworkCoreSqliteModule(), new CustomerEntityFrameworkCorePostgreSqlModule(),
        new StockEntityFrameworkCoreModule(), new StockEntityFrameworkCoreSqliteModule(), new StockEntityFrameworkCorePostgreSqlModule()));

    /// <summary>
    /// With the seed services of the other features that compile, which the startup seeding also
    /// lists and runs.
    /// </summary>
    public static ZalnoRenTestHost SqliteWithOtherSeeds() => ZalnoRenTestHost.Sqlite(Modules(new OtherSeedServices()));

    /// <summary>
    /// Returns null when ZR_PG is unset, so callers must check before use.
    /// </summary>
    public static ZalnoRenTestHost? PostgreSqlWithOtherSeeds() => ZalnoRenTestHost.PostgreSql(Modules(new OtherSeedServices()));

    /// <summary>
    /// Works on SQLite hosts only, because the check below names the SQLite contexts.
    /// </summary>
    public static async Task<ZalnoRenTestHost> StartAsync(ZalnoRenTestHost host)
    {
        // AssertMigratedAsync already fails on any unsuccessful migration; Superset only needs
        // these two names among the migrated contexts, so the extra stock or customer contexts are
        // allowed.
        Assert.Superset(new HashSet<string> { "SqliteIdentityDbContext", "SqliteAdjustmentsDbContext" }, (await host.AssertMigratedAsync()).ToHashSet());
        // Migration comes first because the startup seeding writes into the tables it creates.
        await host.Resolve<IStartupAppService>().InitializeAsync();
        return host;
    }

    /// <summary>
    /// What the desktop's own module (008, WPF) registers and the repositories call: texts.
    /// </summary>
    private sealed class ServicesOfTheWpfHost : Module
    {
        /// <summary>
        /// With an empty suffix every text reads back as its own key, e.g. "Products" gives
        /// "Products".
        /// </summary>
        protected override void Load(ContainerBuilder builder) => builder.RegisterInstance(new KeyTranslations()).As<ITranslationSource>();
    }

    /// <summary>
    /// Adds four more IModuleSeedService registrations; the first-run test expects their data types
    /// among those the startup service reports.
    /// </summary>
    private sealed class OtherSeedServices : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Each As<IModuleSeedService> adds one more entry, and Autofac hands all of them to a
            // consumer that asks for the whole set.
            builder.RegisterType<ProductSeedService>().As<IModuleSeedService>();
            builder.RegisterType<BankSeedService>().As<IModuleSeedService>();
            builder.RegisterType<LocationSeedService>().As<IModuleSeedService>();
            builder.RegisterType<FileStoreSeedService>().As<IModuleSeedService>();
        }
    }
}
