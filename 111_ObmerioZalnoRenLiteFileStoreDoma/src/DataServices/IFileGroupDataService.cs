using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices;

/// <summary>
/// File groups through the generic data service; adds nothing of its own.
/// </summary>
public interface IFileGroupDataService : IDataService<FileGroupEntity, Guid>, IListDataService<FileGroupEntity, Guid>
{
}
