/*
 * Fixes the generic district service to CreateDistrictInput, UpdateDistrictInput and DistrictDto,
 * and adds a lookup of usable districts for one province.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Location.Application.Contracts.Districts;
using Obmerio.ZalnoRen.Lite.Location.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Location.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Location.Application.Districts;

public class DistrictAppService : DistrictAppService<CreateDistrictInput, UpdateDistrictInput, DistrictDto>, IDistrictAppService
{
    /// <summary>
    /// Kept here because the base class's repository field is private.
    /// </summary>
    private readonly IDistrictRepository districtRepository;

    public DistrictAppService(IDistrictRepository districtRepository) : base(districtRepository)
    {
        this.districtRepository = districtRepository;
    }

    public async Task<ServiceResponse<List<DistrictDto>>> GetUsableDistrictsByProvinceIdAsync(Guid provinceId)
    {
        var result = await districtRepository.GetUsableDistrictsByProvinceIdAsync(provinceId);

        // Always reports success with no message or exception fields set; a null repository result
        // becomes an empty list.
        return new ServiceResponse<List<DistrictDto>>
        {
            IsSuccess = true,
            Data = result?.Select(e => e.EntityToModel(new DistrictDto())).ToList() ?? new List<DistrictDto>()
        };
    }
}
