/*
 * Builds NotesDbContext instances from an options callback given at construction. The same
 * creation is exposed both as the typed generic factory and as a non-generic DbContext factory.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore;

namespace Obmerio.ZalnoRen.Lite.EntityFrameworkCore
{
    public class NotesDbContextFactory : IGenericDbContextFactory<NotesDbContext>, IRuntimeDbContextFactory
    {
        private readonly Action<DbContextOptionsBuilder> _configureDbContext;

        public NotesDbContextFactory(Action<DbContextOptionsBuilder> configureDbContext) 
            => _configureDbContext = configureDbContext;

        public NotesDbContextFactory() {}
            
        public NotesDbContext CreateDbContext()
        {
            var dbContextOptionsBuilder = new DbContextOptionsBuilder<NotesDbContext>();

            // The callback fills the builder before Options is read, so the context gets exactly
            // the settings it applied.
            _configureDbContext(dbContextOptionsBuilder);
            
            return new NotesDbContext(dbContextOptionsBuilder.Options);
        }

        /// <summary>
        /// Explicit implementation returning the typed context upcast, so callers holding only the
        /// non-generic interface get the same setup.
        /// </summary>
        DbContext IRuntimeDbContextFactory.CreateDbContext() => CreateDbContext();
    }
}
