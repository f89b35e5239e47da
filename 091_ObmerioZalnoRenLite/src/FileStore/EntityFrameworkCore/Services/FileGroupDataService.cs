/*
 * Gives file groups data access using only the inherited base operations. The constructor binds
 * each instance to a new context from the FileStoreDbContext factory resolved through HostManager.
 */
using Obmerio.Core.Common;
using Obmerio.EntityFrameworkCore.Generic;
using Obmerio.ZalnoRen.Lite.EntityFrameworkCore.Abstractions.Services;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.DataServices;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.FileStore.EntityFrameworkCore.Services;

public class FileGroupDataService : ZalnoRenDataService<FileGroupEntity, Guid>, IFileGroupDataService
{
    public FileGroupDataService()
    {
        SetDbContext(HostManager.GetRequiredService<IGenericDbContextFactory<FileStoreDbContext>>().CreateDbContext());
    }
}
