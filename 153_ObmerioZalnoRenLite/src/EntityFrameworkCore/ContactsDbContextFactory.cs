/*
 * Builds ContactsDbContext instances from an optional options callback. It serves both the typed
 * generic factory interface and the untyped runtime one, which forwards to the typed method.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore;
using System;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

public class ContactsDbContextFactory : IGenericDbContextFactory<ContactsDbContext>, IRuntimeDbContextFactory
{
    private readonly Action<DbContextOptionsBuilder>? _configureDbContext;

    public ContactsDbContextFactory(Action<DbContextOptionsBuilder>? configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }
    
    public ContactsDbContextFactory()
    {
    }

    public ContactsDbContext CreateDbContext()
    {
        var builder = new DbContextOptionsBuilder<ContactsDbContext>();

        // With no callback, from the parameterless constructor or a null argument, the options
        // stay empty, so this factory sets no provider.
        _configureDbContext?.Invoke(builder);
        
        return new ContactsDbContext(builder.Options);
    }

    DbContext IRuntimeDbContextFactory.CreateDbContext()
    {
        return CreateDbContext();
    }
}
