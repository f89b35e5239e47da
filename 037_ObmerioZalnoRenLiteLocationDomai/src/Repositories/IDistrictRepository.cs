using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.Location.Domain.Entities;

namespace Obmerio.ZalnoRen.Lite.Location.Domain.Repositories;

/// <summary>
/// District storage with the lookup of a province's usable districts.
/// </summary>
public interface IDistrictRepository :
    IRepository<DistrictEntity, Guid>,
    IListRepository<DistrictEntity, Guid>
{
    Task<List<DistrictEntity>> GetUsableDistrictsByProvinceIdAsync(Guid provinceId);
}
