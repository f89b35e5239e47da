using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.FileStore.Domain.Repositories;

/// <summary>
/// File group storage; adds nothing to the generic repository contract.
/// </summary>
public interface IFileGroupRepository :
    IRepository<FileGroupEntity, Guid>,
    IListRepository<FileGroupEntity, Guid>
{
}
