using System.ComponentModel;
using System.Globalization;
using Autofac;
using Autofac.Core;
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Contact.Application;
using Obmerio.ZalnoRen.Lite.Contact.Domain;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.PostgreSql;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.Sqlite;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.SqlServer;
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
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using ZalnoRen.Tests.Shared;
using Xunit;

namespace ZalnoRen.Tests.Contact;

/// <summary>
/// The Contact, Note and Reminder modules as the program loads them (every provider's) on the
/// shared test host, migrated as App.MigrateCurrentDb does.
/// </summary>
internal static class ContactHost
{
    private static IModule[] Modules =>
    [
        new ContactDomainModule(), new ContactApplicationModule(), new ContactEntityFrameworkCoreModule(),
        new ContactEntityFrameworkCoreSqliteModule(), new ContactEntityFrameworkCorePostgreSqlModule(), new ContactEntityFrameworkCoreSqlServerModule(),
        new NoteDomainModule(), new NoteApplicationModule(), new NoteEntityFrameworkCoreModule(),
        new NoteEntityFrameworkCoreSqliteModule(), new NoteEntityFrameworkCorePostgreSqlModule(), new NoteEntityFrameworkCoreSqlServerModule(),
        new ReminderDomainModule(), new ReminderApplicationModule(), new ReminderEntityFrameworkCoreModule(),
        new ReminderEntityFrameworkCoreSqliteModule(), new ReminderEntityFrameworkCorePostgreSqlModule(), new ReminderEntityFrameworkCoreSqlServerModule(),
        new ServicesOfOtherParts()
    ];

    public static async Task<ZalnoRenTestHost> SqliteAsync() => await MigratedAsync(ZalnoRenTestHost.Sqlite(Modules));

    public static async Task<ZalnoRenTestHost?> PostgreSqlAsync() =>
        ZalnoRenTestHost.PostgreSql(Modules) is { } host ? await MigratedAsync(host) : null;

    private static async Task<ZalnoRenTestHost> MigratedAsync(ZalnoRenTestHost host)
    {
        var migrations = await host.MigrateAsync();
        Assert.Equal(3, migrations.Count);
        Assert.All(migrations, m => Assert.True(m.Response.IsSuccess, m.Response.Exception?.ToString()));
        return host;
    }

    /// <summary>
    /// What other parts register and these repositories call: the desktop's texts and data-change
    /// hook (008, WPF), and the stock transactions a reminder updates (151, another issue).
    /// </summary>
    private sealed class ServicesOfOtherParts : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterInstance(new KeyTranslations()).As<ITranslationSource>();
            builder.RegisterInstance(new NoDataActions()).As<IDataActionManager>();
            builder.Register(_ => new StockTransactions()).As<IStockTransactionRepository>();
        }
    }

    private sealed class KeyTranslations : ITranslationSource
    {
        public string this[string key] => key;
        public string GetString(string key) => key;
        public CultureInfo CurrentCulture { get; set; } = CultureInfo.InvariantCulture;
        public event PropertyChangedEventHandler? PropertyChanged;
        public Task InitAsync() => Task.CompletedTask;
    }

    private sealed class NoDataActions : IDataActionManager
    {
        public Task OnDataChanged(object sender, DataActionEventArgs e) => Task.CompletedTask;
    }
}

/// <summary>
/// Stand-in for the Stock part's EfStockTransactionRepository: the generic EF repository over a
/// StockTransactions table in the test's SQLite database (transactions without their navigations).
/// </summary>
internal sealed class StockTransactions : GenericContextService<StockTransactionEntity, Guid>, IStockTransactionRepository
{
    public StockTransactions() => SetDbContext(new Context());

    public Task<ServiceResponse<StockTransactionEntity>> AddWithDetailsAsync(StockTransactionEntity entity) => throw new NotSupportedException();
    public Task<ServiceResponse<StockTransactionEntity>> UpdateWithDetailsAsync(Guid id, StockTransactionEntity entity) => throw new NotSupportedException();
    public Task<ServiceResponse<bool>> DeleteWithDetailsAsync(StockTransactionEntity stockTransaction) => throw new NotSupportedException();

    public sealed class Context : DbContext
    {
        protected override void OnConfiguring(DbContextOptionsBuilder options) =>
            options.UseSqlite(HostManager.GetDatabaseSetting(HostManager.CurrentDatabaseName).connectionString);

        protected override void OnModelCreating(ModelBuilder modelBuilder) => modelBuilder.Entity<StockTransactionEntity>(b =>
        {
            b.ToTable("StockTransactions");
            b.Ignore(t => t.Customer);
            b.Ignore(t => t.StockTransactionDetails);
        });
    }
}
