/*
 * Declares the province application service with Guid keys, its create, update and DTO types, plus
 * a query returning usable provinces wrapped in ServiceResponse.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obmerio.Core.Data;

namespace Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Provinces
{
    public interface IProvinceAppService : IProvinceAppService<CreateProvinceInput, UpdateProvinceInput, ProvinceDto, Guid>
    {
        /// <summary>
        /// Kullanılabilir illeri getirir
        /// </summary>
        /// <returns></returns>
        Task<ServiceResponse<List<ProvinceDto>>> GetUsableProvincesAsync();
    }
}
