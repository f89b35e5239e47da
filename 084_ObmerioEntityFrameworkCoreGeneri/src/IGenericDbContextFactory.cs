/*
 * Contracts for building contexts, either untyped as DbContext or as one specific DbContext
 * subtype.
 */
using Microsoft.EntityFrameworkCore;

namespace Obmerio.EntityFrameworkCore.Generic
{
    public interface IGenericDbContextFactory
    {
        DbContext CreateDbContext();
    }

    public interface IGenericDbContextFactory<TContext> where TContext : DbContext
    {
        TContext CreateDbContext();
    }
}
