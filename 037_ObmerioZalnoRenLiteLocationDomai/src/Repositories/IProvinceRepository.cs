using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Location.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Location.Domain.Repositories;

/// <summary>
/// Province storage with the lookup of usable provinces.
/// </summary>
public interface IProvinceRepository :
    IRepository<ProvinceEntity, Guid>,
    IListRepository<ProvinceEntity, Guid>
{
    Task<List<ProvinceEntity>> GetUsableProvincesAsync();
}
