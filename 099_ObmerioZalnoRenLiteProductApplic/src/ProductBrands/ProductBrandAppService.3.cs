/*
 * Wraps a product brand repository as an application service whose inputs and outputs are
 * caller-chosen create, update and list DTO types. Writes copy DTO values onto a
 * ProductBrandEntity with ModelToEntity and pass it to the repository. Results come back through
 * the private Map helpers, which copy the success flag, messages, details and exception, and
 * convert Data to a DTO with EntityToModel only when Data is non-null. Predicate-based queries
 * load every brand through GetAllAsync or ReadAllAsync and filter the converted list in memory.
 * The parameterless and filter-based Any and Count calls go straight to the repository.
 */
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Product.Application.Contracts.ProductBrands;
using Obmerio.ZalnoRen.Lite.Product.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Product.Domain.Repositories;
using System.Linq.Expressions;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Product.Application.ProductBrands;
public class ProductBrandAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
     where TUpdateDto : ValidatableDto<Guid>, new()
     where TListDto : ValidatableDto<Guid>, new()
{
        /// <summary>
        /// Set once by the constructor; it is the only state the service holds and every operation
        /// goes through it.
        /// </summary>
        IProductBrandRepository productBrandRepository;
    public  ProductBrandAppService(IProductBrandRepository repository)
    {
            productBrandRepository=repository;
    }
    
         public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
        {

            var response = await productBrandRepository.GetByIdAsync(id);
            // Uses the single-entity Map overload, so a missing entity gives a response with the
            // repository's status and default Data.
            return Map(response);
        }

        public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
        {
            
            var response = await productBrandRepository.ReadByIdAsync(id);
            return Map(response);
        }

        public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);
            
            // The entity the repository returns is converted into a new TCreateDto, so the caller
            // gets the stored values back rather than its own input dto.
            var response = await productBrandRepository.AddAsync(dto.ModelToEntity<TCreateDto,ProductBrandEntity>(new ProductBrandEntity()), autoSave);
            return Map<ProductBrandEntity,TCreateDto>(response, e => e.EntityToModel<TCreateDto,ProductBrandEntity>(new TCreateDto()));
    }

        public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos);
                    
            var response = await productBrandRepository.AddManyAsync(dtos.Select( d => d.ModelToEntity<TCreateDto,ProductBrandEntity>(new ProductBrandEntity())), autoSave);
            // Select is lazy, so the conversion runs at ToList below; mapped stays null when the
            // repository returned no list.
            var mapped = response.Data?.Select(e => e.EntityToModel<TCreateDto,ProductBrandEntity>(new TCreateDto()));
            return Map(response, mapped?.ToList());
        }

         public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id,TUpdateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto);
            // Loads the stored entity first so the DTO is applied on top of it, and properties the
            // mapping does not set keep their stored values.
            var existingProductBrandResponse = await productBrandRepository.GetByIdAsync(id);
            
            // Data here is the unchanged input dto only if the lookup returned an entity yet
            // reported failure; with no entity it is default.
            if (!existingProductBrandResponse.IsSuccess || existingProductBrandResponse.Data==null)
                return Map(existingProductBrandResponse, dto);
          
            // Writes into the loaded entity in place; the return value is not needed because that
            // same instance is passed to UpdateAsync.
            dto.ModelToEntity(existingProductBrandResponse.Data);
            var response = await productBrandRepository.UpdateAsync(id, existingProductBrandResponse.Data, autoSave);
            return Map(response, e => e.EntityToModel<TUpdateDto, ProductBrandEntity>(new TUpdateDto()));
            
        }

        public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos); 
            
            // Unlike UpdateAsync, each entity is built fresh from its DTO without loading the
            // stored one, so every field comes from the DTO.
            var response = await productBrandRepository.UpdateManyAsync(dtos.Select( d => d.ModelToEntity<TUpdateDto,ProductBrandEntity>(new ProductBrandEntity())), autoSave);
            var mapped = response.Data?.Select(e => e.EntityToModel<TUpdateDto,ProductBrandEntity>(new TUpdateDto()));
            return Map(response, mapped?.ToList());
        }

        /// <summary>
        /// The repository's response is returned as is, with no mapping.
        /// </summary>
        public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
            => productBrandRepository.DeleteAsync(id, autoSave);

        public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
            => productBrandRepository.DeleteManyAsync(ids, autoSave);

            /* ------------------------- IListAppService Members ------------------------ */


            public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
            {
                ArgumentNullException.ThrowIfNull(predicate);
                // Loads and converts every brand, then compiles the predicate and tests it in
                // memory; if the list load fails with null Data, the result Data is false.
                var listResponse = await GetAllAsync();
                return Map(listResponse, list => list.Any(predicate.Compile()));
            }

            public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
            {
                ArgumentNullException.ThrowIfNull(predicate);
                var listResponse = await GetAllAsync();
                // AsQueryable over the in-memory list lets the expression be passed without
                // compiling; no match gives null Data with IsSuccess copied from the load.
                return Map(listResponse, list => list.AsQueryable().FirstOrDefault(predicate));
            }

            public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
            {
                var response = await productBrandRepository.GetAllAsync();
                // Each entity becomes a new TListDto, so later in-memory filters see the DTO's
                // properties, not the entity's.
                return Map(response, list => list.Select(e => e.EntityToModel<TListDto,ProductBrandEntity>(new TListDto())).ToList());
            }

            public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
            {
                var response = await productBrandRepository.ReadAllAsync(); 
                return Map(response, list => list.Select(e => e.EntityToModel<TListDto,ProductBrandEntity>(new TListDto())).ToList());
            }

            public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
            {
                ArgumentNullException.ThrowIfNull(dataSourceRequest);
                // The repository handles the request; its page of items must be ProductBrandEntity
                // objects, or the cast below throws InvalidCastException.
                var response = await productBrandRepository.GetListAsync(dataSourceRequest);
                // Only Data and Total are carried into the new DataSourceResult, and Total is
                // taken as reported, not recounted from the converted items.
                var result = new ServiceResponse<DataSourceResult>
                {
                    IsSuccess = response.IsSuccess,
                    Message = response.Message,
                    MessageKey = response.MessageKey,
                    Details = response.Details,
                    Exception = response.Exception,
                    Data = response.Data == null ? null : new DataSourceResult
                    {
                        Data = ((IEnumerable<ProductBrandEntity>)response.Data.Data).Select(e => e.EntityToModel<TListDto,ProductBrandEntity>(new TListDto())).ToList(),
                        Total = response.Data.Total
                    }
                };
                return result;
            }

            public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
            {
                ArgumentNullException.ThrowIfNull(predicate);
                var listResponse = await GetAllAsync(); 
                // Filtering happens after every brand is loaded and converted, so cost grows with
                // the whole table, not with the match count.
                return Map(listResponse, list => list.AsQueryable().Where(predicate).ToList());
            }

            public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
            {
                ArgumentNullException.ThrowIfNull(predicate);
                // Same as the predicate GetListAsync, but over ReadAllAsync.
                var readResponse = await ReadAllAsync(); 
                return Map(readResponse, list => list.AsQueryable().Where(predicate).ToList());
            }

            /// <summary>
            /// These overloads skip DTO conversion and let the repository answer directly.
            /// </summary>
            public Task<ServiceResponse<bool>> AnyAsync() => productBrandRepository.AnyAsync();
            public Task<ServiceResponse<int>> CountAsync() => productBrandRepository.CountAsync();
            public Task<ServiceResponse<bool>> AnyAsync(string filter) => productBrandRepository.AnyAsync(filter);

            public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
                => productBrandRepository.AnyAsync(filterDescriptors);

        /// <summary>
        /// Single-entity conversion to TListDto, shared by GetByIdAsync and ReadByIdAsync.
        /// </summary>
        private static ServiceResponse<TListDto> Map(ServiceResponse<ProductBrandEntity> response)
        {
            return new ServiceResponse<TListDto>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception, 
                Data = response.Data != null ? response.Data.EntityToModel<TListDto,ProductBrandEntity>(new TListDto()) : default
            };
        }

        /// <summary>
        /// map runs only when Data is non-null, so delegates passed in never receive a null source.
        /// </summary>
        private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response,Func<TSource, TResult> map )
        {
            return new ServiceResponse<TResult>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception, 
                Data = response.Data != null ? map(response.Data) : default
            };
        }

        /// <summary>
        /// Puts an already-built value into Data, keyed on whether the source response had Data,
        /// without converting anything.
        /// </summary>
        private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, TResult dto)
        {
            return new ServiceResponse<TResult>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception, 
                Data = response.Data != null ? dto : default
            };
        }

}
