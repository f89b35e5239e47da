/*
 * Builds TranslationsDbContext instances from a caller-supplied options configuration, and offers
 * the same creation both through the typed generic factory interface and, by an explicit
 * implementation, through the untyped runtime factory interface.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.ZalnoRen.Lite.Translation.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore
{
    public class TranslationsDbContextFactory : IGenericDbContextFactory<TranslationsDbContext>, IRuntimeDbContextFactory
    {
        /// <summary>
        /// Applied to a new options builder on every CreateDbContext call, so it picks the provider
        /// and connection for each new context.
        /// </summary>
        private readonly Action<DbContextOptionsBuilder> _configureDbContext;

        public TranslationsDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext)
        {
            _configureDbContext = configureDbContext;
        }

        public TranslationsDbContextFactory()
        {
        }

        public TranslationsDbContext CreateDbContext()
        {
            var builder = new DbContextOptionsBuilder<TranslationsDbContext>();
            _configureDbContext(builder);

            return new TranslationsDbContext(
                builder.Options);
        }
        DbContext IRuntimeDbContextFactory.CreateDbContext()
        {
            return this.CreateDbContext();
        }
    }
}
