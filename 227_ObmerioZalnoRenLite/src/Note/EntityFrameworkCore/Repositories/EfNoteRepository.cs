/*
 * Note repository over the shared base class; its constructor resolves the registered
 * NotesDbContext factory from the host and binds itself to a newly created context, so that
 * registration must exist beforehand.
 */
using System;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Note.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Repositories
{
    public class EfNoteRepository : ZalnoRenRepository<NoteEntity, Guid>, INoteRepository
    {
        public EfNoteRepository() : base() => SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<NotesDbContext>>().CreateDbContext());
    }
}
