/*
 * Adds NoteEntity to an EF Core model with the shared Defaults configuration for a Guid key; call
 * it while the context's model is built.
 */
using System;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;

namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore
{
    public static class ZalnoRenDbContextModelBuilderExtensions
    {
        public static void ConfigureNote(this Microsoft.EntityFrameworkCore.ModelBuilder builder)
            => builder.Entity<NoteEntity>(b => b.Defaults<NoteEntity, Guid>());
    }
}
