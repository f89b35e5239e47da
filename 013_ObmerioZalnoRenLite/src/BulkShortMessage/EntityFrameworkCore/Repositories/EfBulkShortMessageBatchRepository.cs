/*
 * Batch repository built on ZalnoRenRepository with a Guid key. It takes its database context from
 * the BulkShortMessagesDbContext factory that HostManager resolves.
 */
using Microsoft.EntityFrameworkCore;
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Entities;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Repositories;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.EntityFrameworkCore.Repositories;

public class EfBulkShortMessageBatchRepository : ZalnoRenRepository<BulkShortMessageBatchEntity,Guid>, IBulkShortMessageBatchRepository {
    public EfBulkShortMessageBatchRepository() {
        // Each repository instance creates and keeps its own context when it is constructed.
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<BulkShortMessagesDbContext>>().CreateDbContext());
    }
    
}
