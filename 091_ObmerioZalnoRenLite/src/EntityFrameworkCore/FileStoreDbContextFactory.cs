/*
 * Builds FileStoreDbContext instances from a caller-supplied options callback, serving both the
 * typed generic factory interface and a runtime interface that only knows the base DbContext type.
 */
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore;

public class FileStoreDbContextFactory : IGenericDbContextFactory<FileStoreDbContext>, IRuntimeDbContextFactory
{
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;

    public FileStoreDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
    {
        _configureDbContext = configureDbContext;
    }

    /// <summary>
    /// This constructor leaves the options callback unset, so CreateDbContext needs an instance
    /// made with the other constructor.
    /// </summary>
    public FileStoreDbContextFactory()
    {
        
    }
    
    public FileStoreDbContext CreateDbContext()
    {
        var optionsBuilder = new DbContextOptionsBuilder<FileStoreDbContext>();
        // Fresh options are built on every call, so each context is separate and owned by its
        // caller.
        _configureDbContext.Invoke(optionsBuilder);

        return new FileStoreDbContext(optionsBuilder.Options);
    }

    /// <summary>
    /// Forwards to the typed method so both interfaces yield identical contexts.
    /// </summary>
    DbContext IRuntimeDbContextFactory.CreateDbContext()
    {
        return CreateDbContext();
    }
}
