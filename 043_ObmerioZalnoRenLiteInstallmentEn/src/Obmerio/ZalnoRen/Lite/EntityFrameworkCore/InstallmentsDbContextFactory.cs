/*
 * Builds InstallmentsDbContext instances on demand from a stored configuration delegate. It serves
 * both the generic and the runtime factory interfaces.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using System;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore
{
    public class InstallmentsDbContextFactory : IGenericDbContextFactory<Installment.EntityFrameworkCore.InstallmentsDbContext>, IRuntimeDbContextFactory
    {
        private readonly Action<DbContextOptionsBuilder> _configureDbContext;

        public InstallmentsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
        {
            _configureDbContext = configureDbContext;
        }

        public InstallmentsDbContextFactory()
        {

        }

        public Installment.EntityFrameworkCore.InstallmentsDbContext CreateDbContext()
        {
            var optionsBuilder = new DbContextOptionsBuilder<Installment.EntityFrameworkCore.InstallmentsDbContext>();
            // Each call builds fresh options through the delegate, which chooses provider and
            // connection, and returns a new context that the caller owns and disposes.
            _configureDbContext(optionsBuilder);
            return new Installment.EntityFrameworkCore.InstallmentsDbContext(optionsBuilder.Options);
        }
        /// <summary>
        /// The explicit interface member forwards to the typed method, so callers through either
        /// interface get the same kind of context.
        /// </summary>
        DbContext IRuntimeDbContextFactory.CreateDbContext() => CreateDbContext();
    }
}
