using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Customer.Application.Contracts.CustomerGroups;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Customer.Domain.Repositories;

namespace Obmerio.ZalnoRen.Lite.Customer.Application.CustomerGroups
{
    /// <summary>
    /// <para xml:lang="tr">
    /// Müşteri grubu servisi
    /// </para>
    /// <para xml:lang="en">
    /// Customer group service
    /// </para>
    /// </summary>
    public class CustomerGroupAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
        where TCreateDto : ValidatableDto<Guid>, new()
        where TUpdateDto : ValidatableDto<Guid>, new()
        where TListDto : ValidatableDto<Guid>, new()
    {
        /// <summary>
        /// <para xml:lang="tr">Müşteri grubu repo</para>
        /// <para xml:lang="en">Customer group repo</para>
        /// </summary>
        private ICustomerGroupRepository customerGroupRepository;

        /// <summary>
        /// <para xml:lang="tr">Ortak müşteri servisi</para>
        /// <para xml:lang="en">Common customer service</para>
        /// </summary>
        /// <param name="customerRepository"></param>
        public CustomerGroupAppService(ICustomerGroupRepository customerRepository)
        {
            // The repository is the only data source; every read, write and count below goes
            // through it.
            this.customerGroupRepository = customerRepository;
        }

        /// <summary>
        /// <para xml:lang="tr">Id ile getirme yapar</para>
        /// <para xml:lang="en">Do get by id</para>
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
        {
            var response = await this.customerGroupRepository.GetByIdAsync(id);
            // A failed or empty lookup still yields a response with the same status and messages,
            // and Data left at default.
            return Map(response);
        }

        /// <summary>
        /// <para xml:lang="tr">Id ile salt okunur olarak getirme işlemi yapar</para>
        /// <para xml:lang="en">Get read-only by id</para>
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
        {
            var response = await this.customerGroupRepository.ReadByIdAsync(id);
            return Map(response);
        }

        /// <summary>
        /// <para xml:lang="tr">Ekleme işlemi yapar. Detay için <see cref="IAppService{TCreateDto,TUpdateDto,TListDto,TKey}.AddAsync(TCreateDto,bool)"/>
        /// , <see cref="IListAppService{TListDto,TKey}.GetListAsync(DataSourceRequest)"/></para>
        /// <para xml:lang="en">Insert. For now <see cref="IAppService{TCreateDto,TUpdateDto,TListDto,TKey}.AddAsync(TCreateDto,bool)"/>
        /// , <see cref="IListAppService{TListDto,TKey}.GetListAsync(DataSourceRequest)"/></para>
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="autoSave"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
        {
            // A null dto throws before any repository call, so no partial entity is created.
            ArgumentNullException.ThrowIfNull(dto, nameof(dto));
            var entity = dto.ModelToEntity(new CustomerGroupEntity());
            var response = await this.customerGroupRepository.AddAsync(entity, autoSave);
            // The result is rebuilt from the entity the repository returned, so values set during
            // insert show up in the returned dto. If the repository returns no Data, this line
            // throws.
            var result = response.Data.EntityToModel(new TCreateDto());
            // The result is passed in already built; this overload only decides whether Data is
            // kept, based on whether the repository returned Data.
            return Map(response, result);
        }

        /// <summary>
        /// <para xml:lang="tr">Toplu listedeki kayıtların ekleme işlemini yapar.</para>
        /// <para xml:lang="en">Add all records in the list</para>
        /// </summary>
        /// <param name="dtos"></param>
        /// <param name="autoSave"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));
            // Deferred projection: each dto is converted only when the repository enumerates the
            // sequence.
            var entities = dtos.Select(d => d.ModelToEntity(new CustomerGroupEntity()));
            var response = await this.customerGroupRepository.AddManyAsync(entities, autoSave);
            // If the add fails and Data is null, this line throws before the response can be
            // mapped.
            var results = response.Data.Select(e => e.EntityToModel(new TCreateDto())).ToList();
            return Map(response, results);
        }

        /// <summary>
        /// <para xml:lang="tr">Güncelleme işlemi yapar. Detay için <see cref="IAppService{TCreateDto,TUpdateDto,TListDto,TKey}.UpdateAsync(TKey,TUpdateDto,bool)"/>
        /// , <see cref="IListAppService{TListDto,TKey}.GetListAsync(DataSourceRequest)"/></para>
        /// <para xml:lang="en">Do update. For details see <see cref="IAppService{TCreateDto,TUpdateDto,TListDto,TKey}.UpdateAsync(TKey,TUpdateDto,bool)"/>
        /// , <see cref="IListAppService{TListDto,TKey}.GetListAsync(DataSourceRequest)"/></para>
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dto"></param>
        /// <param name="autoSave"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dto, nameof(dto));
            // Loads the tracked entity first so that fields absent from the dto keep their stored
            // values instead of being reset.
            var resEntity = await this.customerGroupRepository.GetByIdAsync(id);
            // A missing record or failed lookup ends here, returning the lookup's status with the
            // caller's dto unchanged, and no update is sent.
            if (!resEntity.IsSuccess || resEntity.Data == null)
                return Map(resEntity, dto);
            // Copies the dto onto the loaded entity in place; the return value is not needed.
            dto.ModelToEntity(resEntity.Data);
            var response = await this.customerGroupRepository.UpdateAsync(id, resEntity.Data, autoSave);
            // As in AddAsync, a response without Data makes this line throw.
            var result = response.Data.EntityToModel(new TUpdateDto());
            return Map(response, result);
        }

        /// <summary>
        /// <para xml:lang="tr">Toplu liste güncelleme</para>
        /// <para xml:lang="en">Bulk list update</para>
        /// </summary>
        /// <param name="dtos"></param>
        /// <param name="autoSave"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
        {
            ArgumentNullException.ThrowIfNull(dtos, nameof(dtos));
            // Unlike UpdateAsync, these entities start blank and are not loaded first, so any
            // field the dto does not carry goes to the repository at its default value.
            var entities = dtos.Select(d => d.ModelToEntity(new CustomerGroupEntity()));
            var response = await this.customerGroupRepository.UpdateManyAsync(entities, autoSave);
            var results = response.Data.Select(e => e.EntityToModel(new TUpdateDto())).ToList();
            return Map(response, results);
        }

        /// <summary>
        /// <para xml:lang="tr">Id ile silme işlemi yapar. Detay için <see cref="IAppService{TCreateDto,TUpdateDto,TListDto,TKey}.DeleteAsync(TKey,bool)"/>
        /// , <see cref="IListAppService{TListDto,TKey}.GetListAsync(DataSourceRequest)"/></para>
        /// <para xml:lang="en">Do delete by id. For details see <see cref="IAppService{TCreateDto,TUpdateDto,TListDto,TKey}.DeleteAsync(TKey,bool)"/>
        /// , <see cref="IListAppService{TListDto,TKey}.GetListAsync(DataSourceRequest)"/></para>
        /// </summary>
        /// <param name="id"></param>
        /// <param name="autoSave"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
        {
            var response = await this.customerGroupRepository.DeleteAsync(id, autoSave);
            return response;
        }

        /// <summary>
        /// <para xml:lang="tr">Verilen listedeki id'lere sahip kayıtları siler.</para>
        /// <para xml:lang="en">Deletes the records with the ids in the given list.</para>
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
        {
            var response = await this.customerGroupRepository.DeleteManyAsync(ids, autoSave);
            return response;
        }

        /// <summary>
        /// <para xml:lang="tr">Koşulu sağlayan kayıt olup olmadığını döner.</para>
        /// <para xml:lang="en">Returns whether any record meets the condition.</para>
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<bool>> AnyAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));
            var list = await GetAllAsync();
            // Loads and converts every group, then filters in memory; cost grows with the table
            // size, not the number of matches.
            var anyMatchesExample = Map(list, customers => customers.Any(predicate.Compile()));
            return anyMatchesExample;
        }

        /// <summary>
        /// <para xml:lang="tr">Tekil kayıt getirmek için kullanılır.</para>
        /// <para xml:lang="en">It is used to retrieve a single record.</para>
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));
            var list = await GetAllAsync();
            // An empty list or no match gives Data = null while IsSuccess stays as the load
            // reported it.
            var singleObject = Map(list, customers => customers.AsQueryable().FirstOrDefault(predicate));
            return singleObject;
        }

        /// <summary>
        /// <para xml:lang="tr">Tüm listeyi getirir.</para>
        /// <para xml:lang="en">It gets all.</para>
        /// </summary>
        /// <returns></returns>
        public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
        {
            var responses = await this.customerGroupRepository.GetAllAsync();
            // Data stays null when the repository returns none; the conversion runs only on a
            // non-null list.
            var list = Map(responses, customers => customers.Select(e => e.EntityToModel(new TListDto())).ToList());
            return list;
        }

        /// <summary>
        /// <para xml:lang="tr">ReadAll ile tüm listeyi getirir.</para>
        /// <para xml:lang="en">Get all with ReadAll.</para>
        /// </summary>
        /// <returns></returns>
        public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
        {
            var responses = await this.customerGroupRepository.ReadAllAsync();
            var list = Map(responses, customers => customers.Select(e => e.EntityToModel(new TListDto())).ToList());
            return list;
        }

        /// <summary>
        /// <para xml:lang="tr">Verilen sorgu ile listeyi getirir.</para>
        /// <para xml:lang="en">Fetches the list with the given query.</para>
        /// </summary>
        /// <param name="dataSourceRequest"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<Telerik.DataSource.DataSourceResult>> GetListAsync(Telerik.DataSource.DataSourceRequest dataSourceRequest)
        {
            ArgumentNullException.ThrowIfNull(dataSourceRequest, nameof(dataSourceRequest));
            var responses = await this.customerGroupRepository.GetListAsync(dataSourceRequest);
            var response = new ServiceResponse<Telerik.DataSource.DataSourceResult>();
            // Status fields are copied one by one because Data changes type, from a result holding
            // entities to one holding dtos.
            response.IsSuccess = responses.IsSuccess;
            response.Message = responses.Message;
            response.MessageKey = responses.MessageKey;
            response.Details = responses.Details;
            response.Exception = responses.Exception;
            response.Data = responses.Data != null ? new Telerik.DataSource.DataSourceResult
            {
                Data = ((IEnumerable<CustomerGroupEntity>)responses.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                Total = responses.Data.Total
            } : null;
            return response;
        }

        /// <summary>
        /// <para xml:lang="tr">Verilen sorgu ile listeyi getirir.</para>
        /// <para xml:lang="en">Fetches the list with the given query.</para>
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<List<TListDto>>> GetListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));
            var list = await GetAllAsync();
            // Filters in memory over the full converted list; the expression is not translated to
            // the store.
            var filteredList = Map(list, customers => customers.AsQueryable().Where(predicate).ToList());
            return filteredList;
        }

        /// <summary>
        /// <para xml:lang="tr">Verilen sorgu ile ReadOnly listeyi getirir.</para>
        /// <para xml:lang="en">Returns the readOnly list with the given query.</para>
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(System.Linq.Expressions.Expression<Func<TListDto, bool>> predicate)
        {
            ArgumentNullException.ThrowIfNull(predicate, nameof(predicate));
            var list = await ReadAllAsync();
            // Same in-memory filtering as GetListAsync, but over the ReadAll source.
            var filteredList = Map(list, customers => customers.AsQueryable().Where(predicate).ToList());
            return filteredList;
        }

        /// <summary>
        /// <para xml:lang="tr">Kayıt olup olmadığını döner.</para>
        /// <para xml:lang="en">Returns whether there is any record.</para>
        /// </summary>
        /// <returns></returns>
        public async Task<ServiceResponse<bool>> AnyAsync()
        {
            var responses = await this.customerGroupRepository.AnyAsync();
            return responses;
        }

        /// <summary>
        /// <para xml:lang="tr">Toplam kayıt miktarını getirir.</para>
        /// <para xml:lang="en">Returns the total amount of records.</para>
        /// </summary>
        /// <returns></returns>
        public async Task<ServiceResponse<int>> CountAsync()
        {
            var responses = await this.customerGroupRepository.CountAsync();
            return responses;
        }

        /// <summary>
        /// <para xml:lang="tr">Kayıt olup olmadığını bool olarak sonuç döner. String quary üzerinden uygulanan filtreleri kullanır. 
        /// Örnek: &quot;(ListName='Adana' and City.Name='Adana')&quot;</para>
        /// <para xml:lang="en">It returns as bool whether there is a record or not. It uses filters applied through the String query. 
        /// Example: &quot;(ListName='Adana' and City.Name='Adana')&quot;</para>
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<bool>> AnyAsync(string filter)
        {
            var result = await this.customerGroupRepository.AnyAsync(filter);
            return result;
        }

        /// <summary>
        /// <para xml:lang="tr">Kayıt olup olmadığını bool olarak sonuç döner. DataSource üzerinden uygulanan filtreleri kullanır.</para>
        /// <para xml:lang="en">It returns as bool whether there is a record or not. It uses the filters applied via DataSource.</para>
        /// </summary>
        /// <param name="filterDescriptors"></param>
        /// <returns></returns>
        public async Task<ServiceResponse<bool>> AnyAsync(IEnumerable<Telerik.DataSource.IFilterDescriptor> filterDescriptors)
        {
            var result = await this.customerGroupRepository.AnyAsync(filterDescriptors);
            return result;
        }

        /// <summary>
        /// Shared by both single-record reads; Data is converted only when an entity is present.
        /// </summary>
        private static ServiceResponse<TListDto> Map(ServiceResponse<CustomerGroupEntity> response)
        {
            return new ServiceResponse<TListDto>
            {
                IsSuccess = response.IsSuccess,
                Message = response.Message,
                MessageKey = response.MessageKey,
                Details = response.Details,
                Exception = response.Exception,
                Data = response.Data != null ? response.Data.EntityToModel(new TListDto()) : default
            };
        }

        /// <summary>
        /// Generic form: the map function never runs on null Data, so callers can assume a non-null
        /// input.
        /// </summary>
        private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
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
        /// Keeps the given dto only if the repository produced Data, so a failure does not echo
        /// back the caller's input as if it had been saved.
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
}
