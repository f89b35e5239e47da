/*
 * Supplies migrated test hosts for the contact, note and reminder tests. Modules builds new module
 * instances on every read, so each host gets its own set. SqliteAsync always returns a host.
 * PostgreSqlAsync returns null when ZalnoRenTestHost.PostgreSql yields none, and the callers then
 * end the test early. Both go through MigratedAsync, which checks the migration count before any
 * test code runs.
 */
using Autofac;
using Autofac.Core;
using Obmerio.Core.Common;
using Obmerio.ZalnoRen.Lite.Contact.Application;
using Obmerio.ZalnoRen.Lite.Contact.Domain;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Note.Application;
using Obmerio.ZalnoRen.Lite.Note.Domain;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Reminder.Application;
using Obmerio.ZalnoRen.Lite.Reminder.Domain;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore.SqlServer;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Sqlite;
using ZalnoRen.Tests.Shared;
using Xunit;

namespace ZalnoRen.Tests.Contact;

/// <summary>
/// The Contact, Note and Reminder modules as the program loads them (every provider's) on the
/// shared test host, with the customer and stock stores a reminder's stock transaction lives in
/// (customers first: the transactions' foreign key names their table), migrated as
/// App.MigrateCurrentDb does.
/// </summary>
internal static class ContactHost
{
    /// <summary>
    /// Each store lists its base, SQLite and PostgreSQL modules; contact, note and reminder also
    /// add SQL Server, while customer and stock do not.
    /// </summary>
    private static IModule[] Modules =>
    [
        new ContactDomainModule(), new ContactApplicationModule(), new ContactEntityFrameworkCoreModule(),
        new ContactEntityFrameworkCoreSqliteModule(), new ContactEntityFrameworkCorePostgreSqlModule(), new ContactEntityFrameworkCoreSqlServerModule(),
        new NoteDomainModule(), new NoteApplicationModule(), new NoteEntityFrameworkCoreModule(),
        new NoteEntityFrameworkCoreSqliteModule(), new NoteEntityFrameworkCorePostgreSqlModule(), new NoteEntityFrameworkCoreSqlServerModule(),
        new ReminderDomainModule(), new ReminderApplicationModule(), new ReminderEntityFrameworkCoreModule(),
        new ReminderEntityFrameworkCoreSqliteModule(), new ReminderEntityFrameworkCorePostgreSqlModule(), new ReminderEntityFrameworkCoreSqlServerModule(),
        new CustomerEntityFrameworkCoreModule(), new CustomerEntityFrameworkCoreSqliteModule(), new CustomerEntityFrameworkCorePostgreSqlModule(),
        new StockEntityFrameworkCoreModule(), new StockEntityFrameworkCoreSqliteModule(), new StockEntityFrameworkCorePostgreSqlModule(),
        new ServicesOfOtherParts()
    ];

    public static async Task<ZalnoRenTestHost> SqliteAsync() => await MigratedAsync(ZalnoRenTestHost.Sqlite(Modules));

    /// <summary>
    /// The property pattern both tests the result for null and binds it, so migration runs only
    /// when a PostgreSQL host exists.
    /// </summary>
    public static async Task<ZalnoRenTestHost?> PostgreSqlAsync() =>
        ZalnoRenTestHost.PostgreSql(Modules) is { } host ? await MigratedAsync(host) : null;

    private static async Task<ZalnoRenTestHost> MigratedAsync(ZalnoRenTestHost host)
    {
        // AssertMigratedAsync returns the migrated contexts' names, and five matches the five
        // EntityFrameworkCore stores in Modules (contact, note, reminder, customer, stock), so
        // adding or removing a store changes this number.
        Assert.Equal(5, (await host.AssertMigratedAsync()).Count);
        return host;
    }

    /// <summary>
    /// What the desktop (008, WPF) registers and these repositories call: its texts.
    /// </summary>
    private sealed class ServicesOfOtherParts : Module
    {
        /// <summary>
        /// With As, the instance is resolvable only as ITranslationSource, not as KeyTranslations
        /// itself.
        /// </summary>
        protected override void Load(ContainerBuilder builder) => builder.RegisterInstance(new KeyTranslations()).As<ITranslationSource>();
    }
}
