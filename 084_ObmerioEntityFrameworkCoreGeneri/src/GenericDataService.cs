/*
 * Lets the base class's SQL helpers share one database transaction. The constructor stores the
 * context factory and the optional logger. BeginTransaction opens a transaction on a fresh context
 * and keeps its underlying DbTransaction. From then on, every context built by the overridden
 * CreateDbContext enlists in that transaction, until CommitTransaction commits it and Dispose
 * releases it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System.Data.Common;

namespace Obmerio.EntityFrameworkCore.Generic;

public class GenericDataService : GenericDataServiceBase, IDisposable
{
    private DbConnection connection;
    private IDbContextTransaction transaction = null;
    private DbTransaction dbTransaction = null;

    public GenericDataService(
        Func<DbContext> createDbContext,
        ILogger<GenericDataService>? logger = null)
    {
        SetContextFactory(createDbContext);

        if (logger != null)
        {
            SetLogger(logger);
        }
    }

    protected override DbContext CreateDbContext()
    {
        DbContext loDbContext = base.CreateDbContext();

        if (dbTransaction != null) { loDbContext.Database.UseTransaction(dbTransaction); }

        return loDbContext;
    }

    public bool Connect()
    {
        DbContext loDbContext = CreateDbContext();
        return loDbContext.Database.CanConnect();
    }

    public void BeginTransaction(ref DbConnection connection)
    {
        DbContext loDbContext = CreateDbContext();
        transaction = loDbContext.Database.BeginTransaction();
        dbTransaction = transaction.GetDbTransaction();
        // This assigns the ref parameter, which shadows the field of the same name, so the caller
        // receives the transaction's connection.
        connection = dbTransaction.Connection;
    }

    public void CommitTransaction()
    {
        transaction.Commit();
    }

    public virtual void Dispose()
    {
        dbTransaction?.Dispose();
        transaction?.Dispose();
        connection?.Dispose();
    }
}
