/*
 * Builds GenericDbContext instances from a stored options callback: each CreateDbContext call
 * starts a fresh options builder, lets the callback configure it, and passes the resulting options
 * to the context.
 */
using Microsoft.EntityFrameworkCore;
namespace Obmerio.EntityFrameworkCore.Generic;

public class GenericDbContextFactory : IGenericDbContextFactory<GenericDbContext>
{
    private readonly Action<DbContextOptionsBuilder> _configureDbContext;

    public GenericDbContextFactory(Action<DbContextOptionsBuilder> options)
    {
        this._configureDbContext = options;
    }
    public GenericDbContextFactory()
    {
    }
    public GenericDbContext CreateDbContext()
    {
        var optionsBuilder = new DbContextOptionsBuilder<GenericDbContext>();
        _configureDbContext(optionsBuilder);
        return new GenericDbContext(optionsBuilder.Options);
    }
}
