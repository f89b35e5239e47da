/*
 * Sets up the application's database access when the host builds its services. It reads the
 * selected database name from user settings, resolves a provider name and connection string from
 * the stored database setting or the host configuration, and builds one EF Core options delegate
 * for PostgreSQL, SQLite or SQL Server. ConfigureDbContext then passes that delegate to every
 * module's DbContext and factory, so all modules use the same provider and connection.
 * Provider-specific SQL script and import services are registered for the chosen provider, while
 * migration services for all three providers are registered regardless. The chosen name and
 * provider are also written to static HostManager properties for other code to read.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Sqlite;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.Importing;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Adjustment.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Adjustment.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Case.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Case.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Core;
using Obmerio.ZalnoRen.Lite.Core.Settings;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.PostgreSql;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.Sqlite;
using Obmerio.ZalnoRen.Lite.DatabaseImporter.EvPos.SqlServer;
using Obmerio.ZalnoRen.Lite.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Identity.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Identity.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Product.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Reminder.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Translation.Domain.Entities;
using Obmerio.Core.Config;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace Obmerio.ZalnoRen.Lite.HostBuilders;

/// <summary>
/// EF Core servislerini <see cref="IHostBuilder"/> üzerinde kaydeder.
/// </summary>
public static class AddDbContextHostBuilderExtensions
{
    /// <summary>
    /// <see cref="IHostBuilder"/> üzerine EF Core servislerini ekler:
    /// PostgreSql, SqlServer, SQLite DbContext kayıtları ve migration servisleri.
    /// </summary>
    /// <param name="host">Servislerin ekleneceği host builder.</param>
    /// <returns>Servisler eklenmiş aynı host builder örneği.</returns>
    public static IHostBuilder AddDbContext(this IHostBuilder host)
    {
        // The lambda is deferred: nothing below runs until the host builds its service provider.
        // HostManager's static properties are therefore only set at that point, not when
        // AddDbContext returns.
        host.ConfigureServices((context, services) =>
        {
            // The ?. guards against a null settings object, and DatabaseName itself may be null or
            // empty; both cases fall through to the next line.
            var databaseInstanceName = Obmerio.Core.Common.UserSettingsManager.Instance.GetObject<MainSettings>(nameof(MainSettings), new())?.DatabaseName;
            // Example: a missing or "" DatabaseName becomes "Default", which is then also the key
            // used for the database setting lookup and for GetConnectionString.
            databaseInstanceName = string.IsNullOrEmpty(databaseInstanceName) ? "Default" : databaseInstanceName;
            // Assigned before the connection string is validated, so if the exception below is
            // thrown the static name still holds the name that was attempted.
            HostManager.CurrentDatabaseName = databaseInstanceName;

            // databaseSetting may be null, which is why every read of it below uses ?. and
            // IsNullOrEmpty.
            var databaseSetting = HostManager.GetDatabaseSetting(databaseInstanceName);
            // With no setting or an empty provider name, SQL Server ("MsSql") is used; any
            // non-empty value is kept as is and checked against the branches below.
            var providerName = string.IsNullOrEmpty(databaseSetting?.providerName) ? "MsSql" : databaseSetting?.providerName;
            // providerName cannot be null here, because an empty or missing value has just been
            // replaced by "MsSql".
            HostManager.CurrentProviderName = providerName!;

            // Build connection string
            var connectionString = string.IsNullOrEmpty(databaseSetting?.connectionString)
                ? context.Configuration.GetConnectionString(databaseInstanceName)
                : databaseSetting.connectionString;

            // The setting's value is chosen over configuration by IsNullOrEmpty, but this check
            // uses IsNullOrWhiteSpace, so a whitespace-only stored value is not replaced by
            // configuration and ends up throwing here.
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                // Stops host startup with the database name and provider in the message rather
                // than letting EF Core fail later on an empty connection string.
                throw new InvalidOperationException(
                    $"Veritabanı bağlantı dizesi bulunamadı. Veritabanı adı: '{databaseInstanceName}', Sağlayıcı: '{providerName}'. " +
                    $"Lütfen appsettings.json içindeki ConnectionStrings veya veritabanı ayarlarını kontrol edin.");
            }

            // Provider names are matched with ordinal, case-sensitive ==, so "npgsql" or "sqlite"
            // do not match and reach the unsupported-provider exception.
            if (providerName == "Npgsql")
            {
                // This one delegate is applied to every module context and factory, so each
                // context created anywhere in the app gets the same provider, connection string
                // and interceptor.
                Action<DbContextOptionsBuilder> configure = o =>
                {
                    o.UseNpgsql(connectionString);
                    // The interceptor is a single shared instance added to the options of every
                    // context built from this delegate, so it must not hold per-context state.
                    o.AddInterceptors(PostgreSqlDateTimeSaveChangesInterceptor.Instance);
                };
                // Contexts must be registered before the provider-specific singletons only for
                // readability; DI registration order matters here only for services registered
                // more than once.
                ConfigureDbContext(services, configure);
                // These singletons are created immediately, at registration time, rather than
                // lazily by the container.
                services.AddSingleton<ISqlScriptsService>(new PostgreSqlScripts());
                services.AddSingleton<IImportDatabaseService>(new ImportDatabaseToPostgreSqlService());
            }
            else if (providerName == "Sqlite")
            {
                // The SQLite connection string is rewritten before the lambda below is created;
                // the lambda captures the variable, and since it is not reassigned afterwards
                // every context sees the resolved value.
                connectionString = SqliteConnectionStringResolver.Resolve(
                    connectionString,
                    AppInfo.Instance);

                // Unlike the PostgreSQL branch, no save-changes interceptor is added for SQLite or
                // SQL Server.
                Action<DbContextOptionsBuilder> configure = o => o.UseSqlite(connectionString);
                ConfigureDbContext(services, configure);
                services.AddSingleton<ISqlScriptsService>(new SqliteScripts());
                services.AddSingleton<IImportDatabaseService>(new ImportDatabaseToSqliteService());
            }
            else if (providerName == "MsSql")
            {
                // This branch is reached both for an explicit "MsSql" and for the default chosen
                // when no provider name is stored.
                Action<DbContextOptionsBuilder> configure = o => o.UseSqlServer(connectionString);
                ConfigureDbContext(services, configure);

                // Exactly one ISqlScriptsService and one IImportDatabaseService are registered per
                // run, matching the selected provider.
                services.AddSingleton<ISqlScriptsService>(new SqlServerScripts());
                services.AddSingleton<IImportDatabaseService>(new ImportDatabaseToSqlServerService());
            }
            else
            {
                // Only unrecognized, non-empty provider names get here, because a missing name was
                // already mapped to "MsSql".
                throw new InvalidOperationException("Unsupported database provider: " + providerName);
            }

            // Migration servisleri
            services.AddTransient<IMigrationService, PostgreSqlAdjustmentsMigrationService>();
            // Together with the registration above, eleven services per provider and thirty-three
            // in all are added for every run, whatever providerName is; nothing here filters them
            // by provider, and resolving IEnumerable<IMigrationService> returns them in this
            // order.
            services.AddTransient<IMigrationService, PostgreSqlIdentityMigrationService>();
            services.AddTransient<IMigrationService, PostgreSqlTranslationsMigrationService>();
            services.AddTransient<IMigrationService, PostgreSqlContactsMigrationService>();
            services.AddTransient<IMigrationService, PostgreSqlNotesMigrationService>();
            services.AddTransient<IMigrationService, PostgreSqlRemindersMigrationService>();
            services.AddTransient<IMigrationService, PostgreSqlFileStoreMigrationService>();
            services.AddTransient<IMigrationService, PostgreSqlCasesMigrationService>();
            services.AddTransient<IMigrationService, PostgreSqlProductsMigrationService>();
            services.AddTransient<IMigrationService, PostgreSqlCustomersMigrationService>();
            services.AddTransient<IMigrationService, PostgreSqlStocksMigrationService>();
            // SQLite migration services, one per module, in the same module order as the
            // PostgreSQL group above.
            services.AddTransient<IMigrationService, SqliteAdjustmentsMigrationService>();
            services.AddTransient<IMigrationService, SqliteIdentityMigrationService>();
            services.AddTransient<IMigrationService, SqliteTranslationsMigrationService>();
            services.AddTransient<IMigrationService, SqliteContactsMigrationService>();
            services.AddTransient<IMigrationService, SqliteNotesMigrationService>();
            services.AddTransient<IMigrationService, SqliteRemindersMigrationService>();
            services.AddTransient<IMigrationService, SqliteFileStoreMigrationService>();
            services.AddTransient<IMigrationService, SqliteCasesMigrationService>();
            services.AddTransient<IMigrationService, SqliteProductsMigrationService>();
            services.AddTransient<IMigrationService, SqliteCustomersMigrationService>();
            services.AddTransient<IMigrationService, SqliteStocksMigrationService>();
            // SQL Server migration services, again one per module in the same order; being
            // transient, each resolution creates new instances.
            services.AddTransient<IMigrationService, SqlServerAdjustmentsMigrationService>();
            services.AddTransient<IMigrationService, SqlServerIdentityMigrationService>();
            services.AddTransient<IMigrationService, SqlServerTranslationsMigrationService>();
            services.AddTransient<IMigrationService, SqlServerContactsMigrationService>();
            services.AddTransient<IMigrationService, SqlServerNotesMigrationService>();
            services.AddTransient<IMigrationService, SqlServerRemindersMigrationService>();
            services.AddTransient<IMigrationService, SqlServerFileStoreMigrationService>();
            services.AddTransient<IMigrationService, SqlServerCasesMigrationService>();
            services.AddTransient<IMigrationService, SqlServerProductsMigrationService>();
            services.AddTransient<IMigrationService, SqlServerCustomersMigrationService>();
            services.AddTransient<IMigrationService, SqlServerStocksMigrationService>();
        });
        // The same builder is returned for chaining; the registrations only take effect when the
        // host is built.
        return host;
    }

    /// <summary>
    /// Registers eleven modules with the same pattern: a factory built from the shared options
    /// delegate, an AddDbContext registration (scoped by EF Core's default), that factory as both
    /// IRuntimeDbContextFactory and the typed IGenericDbContextFactory, and a mapping from each
    /// module entity to a context-creating lambda. IRuntimeDbContextFactory is registered eleven
    /// times, so resolving a single instance returns the last one (stocks), while resolving the
    /// enumerable returns all eleven in this order.
    /// </summary>
    private static void ConfigureDbContext(IServiceCollection services, Action<DbContextOptionsBuilder> configureDbContext)
    {
        // One factory instance backs both singleton registrations and the entity mapping lambdas
        // of this module.
        var adjustmentsFactory = new AdjustmentsDbContextFactory(configureDbContext);
        // The context registered here is built by the container from the same delegate,
        // independently of the factory above.
        services.AddDbContext<AdjustmentsDbContext>(configureDbContext);
        services.AddSingleton<IRuntimeDbContextFactory>(adjustmentsFactory);
        services.AddSingleton<IGenericDbContextFactory<AdjustmentsDbContext>>(adjustmentsFactory);
        // Each call of this lambda asks the shared factory for a new context rather than reusing
        // the container's scoped one.
        services.AddEntityDbContextMapping<AdjustmentEntity>(() => adjustmentsFactory.CreateDbContext());
        services.AddEntityDbContextMapping<AdjustmentPropertyEntity>(() => adjustmentsFactory.CreateDbContext());

        var identityFactory = new IdentityDbContextFactory(configureDbContext);
        // The name Identity.EntityFrameworkCore resolves relative to the enclosing
        // Obmerio.ZalnoRen.Lite namespace, selecting this module's IdentityDbContext.
        services.AddDbContext<Identity.EntityFrameworkCore.IdentityDbContext>(configureDbContext);
        services.AddSingleton<IRuntimeDbContextFactory>(identityFactory);
        services.AddSingleton<IGenericDbContextFactory<Identity.EntityFrameworkCore.IdentityDbContext>>(identityFactory);
        // Users and user permissions both map to contexts from the same identity factory.
        services.AddEntityDbContextMapping<UserEntity>(() => identityFactory.CreateDbContext());
        services.AddEntityDbContextMapping<UserPermissionEntity>(() => identityFactory.CreateDbContext());

        var translationsFactory = new TranslationsDbContextFactory(configureDbContext);
        services.AddDbContext<TranslationsDbContext>(configureDbContext);
        services.AddSingleton<IRuntimeDbContextFactory>(translationsFactory);
        services.AddSingleton<IGenericDbContextFactory<TranslationsDbContext>>(translationsFactory);
        // The translations module has a single entity, so only one mapping is added.
        services.AddEntityDbContextMapping<TranslationEntity>(() => translationsFactory.CreateDbContext());

        var contactsFactory = new ContactsDbContextFactory(configureDbContext);
        services.AddDbContext<ContactsDbContext>(configureDbContext);
        services.AddSingleton<IRuntimeDbContextFactory>(contactsFactory);
        services.AddSingleton<IGenericDbContextFactory<ContactsDbContext>>(contactsFactory);
        // Contacts, notes and reminders below each map one entity to their own factory.
        services.AddEntityDbContextMapping<ContactEntity>(() => contactsFactory.CreateDbContext());

        var notesFactory = new NotesDbContextFactory(configureDbContext);
        services.AddDbContext<NotesDbContext>(configureDbContext);
        services.AddSingleton<IRuntimeDbContextFactory>(notesFactory);
        services.AddSingleton<IGenericDbContextFactory<NotesDbContext>>(notesFactory);
        services.AddEntityDbContextMapping<NoteEntity>(() => notesFactory.CreateDbContext());

        var remindersFactory = new RemindersDbContextFactory(configureDbContext);
        services.AddDbContext<RemindersDbContext>(configureDbContext);
        services.AddSingleton<IRuntimeDbContextFactory>(remindersFactory);
        services.AddSingleton<IGenericDbContextFactory<RemindersDbContext>>(remindersFactory);
        services.AddEntityDbContextMapping<ReminderEntity>(() => remindersFactory.CreateDbContext());

        var fileStoreFactory = new FileStoreDbContextFactory(configureDbContext);
        services.AddDbContext<FileStoreDbContext>(configureDbContext);
        services.AddSingleton<IRuntimeDbContextFactory>(fileStoreFactory);
        services.AddSingleton<IGenericDbContextFactory<FileStoreDbContext>>(fileStoreFactory);
        // Files and file groups share one factory, so both map to FileStoreDbContext instances.
        services.AddEntityDbContextMapping<FileEntity>(() => fileStoreFactory.CreateDbContext());
        services.AddEntityDbContextMapping<FileGroupEntity>(() => fileStoreFactory.CreateDbContext());

        var casesFactory = new CasesDbContextFactory(configureDbContext);
        services.AddDbContext<CasesDbContext>(configureDbContext);
        services.AddSingleton<IRuntimeDbContextFactory>(casesFactory);
        services.AddSingleton<IGenericDbContextFactory<CasesDbContext>>(casesFactory);
        // Case definitions, transactions and transaction groups all map to CasesDbContext
        // instances.
        services.AddEntityDbContextMapping<CaseDefinitionEntity>(() => casesFactory.CreateDbContext());
        services.AddEntityDbContextMapping<CaseTransactionEntity>(() => casesFactory.CreateDbContext());
        services.AddEntityDbContextMapping<CaseTransactionGroupEntity>(() => casesFactory.CreateDbContext());

        var productsFactory = new ProductsDbContextFactory(configureDbContext);
        services.AddDbContext<ProductsDbContext>(configureDbContext);
        services.AddSingleton<IRuntimeDbContextFactory>(productsFactory);
        services.AddSingleton<IGenericDbContextFactory<ProductsDbContext>>(productsFactory);
        // Products, brands and groups share the products factory.
        services.AddEntityDbContextMapping<ProductEntity>(() => productsFactory.CreateDbContext());
        services.AddEntityDbContextMapping<ProductBrandEntity>(() => productsFactory.CreateDbContext());
        services.AddEntityDbContextMapping<ProductGroupEntity>(() => productsFactory.CreateDbContext());

        var customersFactory = new CustomersDbContextFactory(configureDbContext);
        services.AddDbContext<CustomersDbContext>(configureDbContext);
        services.AddSingleton<IRuntimeDbContextFactory>(customersFactory);
        services.AddSingleton<IGenericDbContextFactory<CustomersDbContext>>(customersFactory);
        // Customers, customer groups and customer transactions share the customers factory.
        services.AddEntityDbContextMapping<CustomerEntity>(() => customersFactory.CreateDbContext());
        services.AddEntityDbContextMapping<CustomerGroupEntity>(() => customersFactory.CreateDbContext());
        services.AddEntityDbContextMapping<CustomerTransactionEntity>(() => customersFactory.CreateDbContext());

        var stocksFactory = new StocksDbContextFactory(configureDbContext);
        services.AddDbContext<StocksDbContext>(configureDbContext);
        services.AddSingleton<IRuntimeDbContextFactory>(stocksFactory);
        services.AddSingleton<IGenericDbContextFactory<StocksDbContext>>(stocksFactory);
        // Stock transactions and their details both map to StocksDbContext instances; stocks is
        // the last module registered.
        services.AddEntityDbContextMapping<StockTransactionEntity>(() => stocksFactory.CreateDbContext());
        services.AddEntityDbContextMapping<StockTransactionDetailEntity>(() => stocksFactory.CreateDbContext());

        // The untyped and typed generic factories are two separate ZalnoRenGenericDbContextFactory
        // instances built from the same options delegate. They do not share state.
        services.AddSingleton<IGenericDbContextFactory>(new ZalnoRenGenericDbContextFactory(configureDbContext));
        // Unlike the module blocks, GenericDbContext gets no AddDbContext registration and no
        // entity mapping here, so it is reachable only through these two factories.
        services.AddSingleton<IGenericDbContextFactory<GenericDbContext>>(new ZalnoRenGenericDbContextFactory(configureDbContext));
    }
}
