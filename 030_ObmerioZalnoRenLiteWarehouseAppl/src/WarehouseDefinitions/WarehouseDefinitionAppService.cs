/*
 * Wraps warehouse definitions from the injected repository in ServiceResponse objects as DTOs,
 * mapping each entity with EntityToModel. The usable and default lookups only read and map.
 * EnsureDefaultWarehouseAsync first reads the default warehouse and, only when none is returned,
 * builds and adds a fixed default record, then returns whichever one it ended up with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Warehouse.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.Warehouse.Application.Contracts.WarehouseDefinitions;
using Autofac;
namespace Obmerio.ZalnoRen.Lite.Warehouse.Application.WarehouseDefinitions
{
    /// <summary>
    /// The base class is given the same repository instance, so its inherited members and the
    /// methods here share one data source.
    /// </summary>
    public class WarehouseDefinitionAppService : WarehouseDefinitionAppService<
        CreateWarehouseDefinitionInput,
        UpdateWarehouseDefinitionInput,
        WarehouseDefinitionDto>, 
        IWarehouseDefinitionAppService
    {
        /// <summary>
        /// Kept as the specific repository type so the warehouse-only queries below can be called.
        /// </summary>
        private readonly IWarehouseDefinitionRepository warehouseDefinitionRepository;

        public WarehouseDefinitionAppService(IWarehouseDefinitionRepository warehouseDefinitionRepository)
            : base(warehouseDefinitionRepository)
        {
            this.warehouseDefinitionRepository = warehouseDefinitionRepository;
        }

        public async Task<ServiceResponse<List<WarehouseDefinitionDto>>> GetUsableWarehousesAsync()
        {
            var result = await warehouseDefinitionRepository.GetUsableWarehousesAsync();
            // A null repository result becomes an empty list, so callers always get IsSuccess true
            // and a non-null Data list here.
            return new ServiceResponse<List<WarehouseDefinitionDto>> 
            { 
                IsSuccess = true,
                Data = result?.Select(e => e.EntityToModel(new WarehouseDefinitionDto())).ToList() ?? new List<WarehouseDefinitionDto>()
            };
        }

        public async Task<ServiceResponse<WarehouseDefinitionDto>> GetDefaultWarehouseAsync()
        {
            var result = await warehouseDefinitionRepository.GetDefaultWarehouseAsync();
            // Success tracks presence: with no default warehouse the response has IsSuccess false
            // and null Data, not an error.
            return new ServiceResponse<WarehouseDefinitionDto> 
            { 
                IsSuccess = result != null,
                Data = result?.EntityToModel(new WarehouseDefinitionDto())
            };
        }

        public async Task<ServiceResponse<WarehouseDefinitionDto>> EnsureDefaultWarehouseAsync()
        {
            // An existing default is returned unchanged, so a new default record is added only
            // when this lookup returns null.
            var result = await warehouseDefinitionRepository.GetDefaultWarehouseAsync();
            if (result != null) 
                return new ServiceResponse<WarehouseDefinitionDto> 
                { 
                    IsSuccess = true,
                    Data = result.EntityToModel(new WarehouseDefinitionDto())
                };

            // Fallback default with a fixed code and name, type Central, status Active, IsDefault
            // set, and local-time CreatedDate.
            var newWarehouse = new WarehouseDefinitionEntity
            {
                Code = "MERKEZ",
                Name = "Merkez Depo",
                WarehouseType = "Central",
                IsDefault = true,
                WarehouseStatu = "Active",
                CreatedDate = DateTime.Now
            };

            var addResult = await warehouseDefinitionRepository.AddAsync(newWarehouse, true);
            // Copies the add outcome field by field, so a failed add passes its message, key,
            // details and exception to the caller. Data is mapped only when the add returned an
            // entity.
            return new ServiceResponse<WarehouseDefinitionDto>
            {
                IsSuccess = addResult.IsSuccess,
                Message = addResult.Message,
                MessageKey = addResult.MessageKey,
                Details = addResult.Details,
                Exception = addResult.Exception,
                Data = addResult.Data?.EntityToModel(new WarehouseDefinitionDto())
            };
        }
    }
}
