using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts
{
    /// <summary>
    /// District service contract keyed by Guid, which adds a province-scoped lookup for usable
    /// districts to the generic create, update and read operations.
    /// </summary>
    public interface IDistrictAppService : IDistrictAppService<CreateDistrictInput, UpdateDistrictInput, DistrictDto, Guid>
    {
        /// <summary>
        /// Verilmiş il Id bilgisine göre kullanılabilir ilçeleri getirir
        /// </summary>
        /// <param name="provinceId"></param>
        /// <returns></returns>
        Task<ServiceResponse<List<DistrictDto>>> GetUsableDistrictsByProvinceIdAsync(Guid provinceId);
    }
}
