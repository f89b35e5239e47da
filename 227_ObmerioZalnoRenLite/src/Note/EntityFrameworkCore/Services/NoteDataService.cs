/*
 * Serves Guid-keyed notes through Entity Framework Core, inheriting its operations from the
 * generic base class.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Note.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Note.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;

namespace Obmerio.ZalnoRen.Lite.Note.EntityFrameworkCore.Services;

public class NoteDataService : ZalnoRenDataService<NoteEntity, Guid>, INoteDataService
{
    public NoteDataService()
    {
        // Each instance creates its own NotesDbContext from a factory resolved through
        // HostManager, so every transient resolution works on a separate context.
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<NotesDbContext>>().CreateDbContext());
    }
}
