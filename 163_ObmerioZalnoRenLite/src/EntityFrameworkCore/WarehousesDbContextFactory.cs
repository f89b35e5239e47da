/*
 * Builds WarehousesDbContext instances from an options callback given by the caller. It serves
 * both the typed generic factory interface and the untyped runtime interface, which forwards to
 * the typed method. Each call makes a fresh options builder and a new context, and the caller owns
 * and disposes it.
 */
using System;

using Microsoft.EntityFrameworkCore;

using Obmerio.EntityFrameworkCore.Generic;

using WarehousesDbContextClass = Obmerio.ZalnoRen.Lite.Warehouse.EntityFrameworkCore.WarehousesDbContext;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore
{
    public class WarehousesDbContextFactory : IGenericDbContextFactory<WarehousesDbContextClass>, IRuntimeDbContextFactory
    {
        private readonly Action<DbContextOptionsBuilder> _configureDbContext;
        public WarehousesDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
        {
            _configureDbContext = configureDbContext;
        }

        public WarehousesDbContextFactory()
        {
        }

        public WarehousesDbContextClass CreateDbContext()
        {
            var optionsBuilder = new DbContextOptionsBuilder<WarehousesDbContextClass>();
            // The callback adds the provider and connection settings, and it runs again on every
            // call.
            _configureDbContext(optionsBuilder);

            return new WarehousesDbContextClass(optionsBuilder.Options);
        }

        DbContext IRuntimeDbContextFactory.CreateDbContext()
        {
            return CreateDbContext();
        }
    }
}
