/*
 * A contact repository that gets its context from the host's service lookup rather than by
 * injection. Its parameterless constructor resolves the ContactsDbContext factory, creates a
 * context and hands it to the base through SetDbContext.
 */
using System;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Repositories;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.Repositories;

public class EfContactRepository : ZalnoRenRepository<ContactEntity, Guid>, IContactRepository
{
    public EfContactRepository()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<ContactsDbContext>>().CreateDbContext());
    }
}
