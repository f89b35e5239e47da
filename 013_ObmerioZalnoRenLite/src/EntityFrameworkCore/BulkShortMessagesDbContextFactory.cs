/*
 * Creates BulkShortMessagesDbContext instances from an options callback supplied by the caller.
 * Each CreateDbContext call builds new options and a new context, and the non-generic runtime
 * interface forwards to the typed method.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore {
    public class BulkShortMessagesDbContextFactory: IGenericDbContextFactory<BulkShortMessagesDbContext>, IRuntimeDbContextFactory {
        readonly Action<DbContextOptionsBuilder> _configureDbContext;

        public BulkShortMessagesDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext) {
            _configureDbContext = configureDbContext;
        }

        public BulkShortMessagesDbContextFactory() {

        }

        public BulkShortMessagesDbContext CreateDbContext() {
            var optionsBuilder = new DbContextOptionsBuilder<BulkShortMessagesDbContext>();
            // The callback fills in the options builder, such as the database provider and
            // connection, before the context is constructed.
            _configureDbContext(optionsBuilder);
            return new BulkShortMessagesDbContext(optionsBuilder.Options);
        }

        /// <summary>
        /// The explicit implementation returns the same typed context as a plain DbContext.
        /// </summary>
        DbContext IRuntimeDbContextFactory.CreateDbContext() {
            return this.CreateDbContext();
        }
    }
}
