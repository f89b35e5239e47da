/*
 * Item storage through the generic repository keyed by Guid; it declares nothing of its own.
 */
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Repositories;

public interface IBulkShortMessageItemRepository : IRepository<BulkShortMessageItemEntity, Guid>
{
}
