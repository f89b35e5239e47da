/*
 * Registers the stock EF Core repositories with Autofac, each under its entity repository
 * interface, its domain interface and a named IListBaseRepository keyed by its class name, with a
 * new instance on every resolve.
 */
using System;
using Autofac;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Entities;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Stock.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore.Repositories;

namespace Obmerio.ZalnoRen.Lite.Stock.EntityFrameworkCore;

public class StockEntityFrameworkCoreModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        //Repositories

        builder.RegisterType<EfStockTransactionRepository>()
            .As<IRepository<StockTransactionEntity, Guid>>()
            .As<IStockTransactionRepository>()
            .Named<IListBaseRepository>(nameof(EfStockTransactionRepository))
            .InstancePerDependency();

        // Each resolve runs this repository's constructor, which creates a new StocksDbContext for
        // that instance.
        builder.RegisterType<EfStockTransactionDetailRepository>()
            .As<IRepository<StockTransactionDetailEntity, Guid>>()
            .As<IStockTransactionDetailRepository>()
            .Named<IListBaseRepository>(nameof(EfStockTransactionDetailRepository))
            .InstancePerDependency();
    }
}
