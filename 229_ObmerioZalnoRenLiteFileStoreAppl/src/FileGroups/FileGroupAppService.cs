/*
 * Closes the generic FileGroupAppService base over the FileGroup create, update and list DTOs and
 * hands it the injected repository; this class adds no behaviour of its own.
 */
using Obmerio.ZalnoRen.Lite.FileStore.Application.Contracts.FileGroups;
using Obmerio.ZalnoRen.Lite.FileStore.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.FileStore.Application.FileGroups;

/// <summary>
/// Application service for managing FileGroup entities
/// </summary>
public class FileGroupAppService : FileGroupAppService<CreateFileGroupInput, UpdateFileGroupInput, FileGroupDto>, IFileGroupAppService
{
    public FileGroupAppService(IFileGroupRepository fileGroupRepository) : base(fileGroupRepository)
    {
    }
}
