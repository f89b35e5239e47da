/*
 * Item repository with a Guid key. Like the batch repository, it binds a new
 * BulkShortMessagesDbContext from the HostManager-resolved factory when it is constructed.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Entities;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.Repositories;

public class EfBulkShortMessageItemRepository : ZalnoRenRepository<BulkShortMessageItemEntity,Guid>, IBulkShortMessageItemRepository {
    public EfBulkShortMessageItemRepository() {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<BulkShortMessagesDbContext>>().CreateDbContext());
    }
}
