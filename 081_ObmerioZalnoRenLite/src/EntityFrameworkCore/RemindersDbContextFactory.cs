/*
 * Builds RemindersDbContext instances from a delegate supplied by the caller. It serves both the
 * generic factory interface and the untyped runtime one.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Reminder.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

public class RemindersDbContextFactory : IGenericDbContextFactory<RemindersDbContext>,IRuntimeDbContextFactory
{
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;
    public RemindersDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    public RemindersDbContextFactory() { }

    public RemindersDbContext CreateDbContext()
    {
        DbContextOptionsBuilder<RemindersDbContext> builder = new();

        // The delegate sets provider and connection options on a new builder, so each call returns
        // a separate context.
        _configureDbContext.Invoke(builder);

        return new RemindersDbContext(builder.Options);
    }

    /// <summary>
    /// This explicit implementation gives untyped callers the same context, typed as DbContext.
    /// </summary>
    DbContext IRuntimeDbContextFactory.CreateDbContext()
    {
        return CreateDbContext();
    }
}
