/*
 * Provides contact data access by binding the inherited generic data service to a newly created
 * ContactsDbContext when constructed.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.Contact.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.Contact.Domain.Entities;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;

namespace Obmerio.ZalnoRen.Lite.Contact.EntityFrameworkCore.Services;

public class ContactDataService : ZalnoRenDataService<ContactEntity, Guid>, IContactDataService
{
    public ContactDataService()
    {
        // The context factory comes from HostManager rather than constructor injection, so host
        // services must exist first.
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<ContactsDbContext>>().CreateDbContext());
    }
}
