/*
 * Builds CustomersDbContext instances without the DI container, using a caller-supplied delegate
 * to set the provider and options. The same method serves both the generic factory interface and
 * the runtime interface.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Customer.EntityFrameworkCore;
using System;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore
{
    /// <summary>
    /// Factory for creating CustomersDbContext in DbMigrator (outside of DI).
    /// </summary>
    public class CustomersDbContextFactory : IGenericDbContextFactory<CustomersDbContext>, IRuntimeDbContextFactory
    {
        /// <summary>
        /// The delegate supplied at construction. It fills in provider and connection settings on
        /// every CreateDbContext call.
        /// </summary>
        private readonly Action<DbContextOptionsBuilder> _configureDbContext;

        public CustomersDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
        {
            _configureDbContext = configureDbContext;
        }

        public CustomersDbContextFactory() { }

        public CustomersDbContext CreateDbContext()
        {
            var optionsBuilder = new DbContextOptionsBuilder<CustomersDbContext>();
            // The delegate must run before Options is read, because the options snapshot is taken
            // from the builder at that point.
            _configureDbContext(optionsBuilder);
            return new CustomersDbContext(optionsBuilder.Options);
        }

        /// <summary>
        /// This explicit implementation lets callers holding only IRuntimeDbContextFactory receive
        /// the context typed as the base DbContext.
        /// </summary>
        DbContext IRuntimeDbContextFactory.CreateDbContext()
        {
            return CreateDbContext();
        }
    }
}
