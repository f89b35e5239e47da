using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Obmerio.Core.Data;
using Obmerio.Core.Dtos;
using Obmerio.Core.Extensions;
using Obmerio.ZalnoRen.Lite.Campaign.Application.Contracts.CampaignUsages;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Entities;
using Obmerio.ZalnoRen.Lite.Campaign.Domain.Repositories;
using Telerik.DataSource;

namespace Obmerio.ZalnoRen.Lite.Campaign.Application.CampaignUsages;

/// <summary>
/// Campaign usage application service implementation.
/// Bu servis kampanya kullanım verilerinin yönetimi için gerekli CRUD ve özel operasyonları yönetir.
/// </summary>
/// <typeparam name="TCreateDto">Create işlemi için kullanılan DTO tipi</typeparam>
/// <typeparam name="TUpdateDto">Update işlemi için kullanılan DTO tipi</typeparam>
/// <typeparam name="TListDto">List/Read işlemi için kullanılan DTO tipi</typeparam>
public class CampaignUsageAppService<TCreateDto, TUpdateDto, TListDto> : IAppService<TCreateDto, TUpdateDto, TListDto, Guid>
    where TCreateDto : ValidatableDto<Guid>, new()
    where TUpdateDto : ValidatableDto<Guid>, new()
    where TListDto : ValidatableDto<Guid>, new()
{
    private readonly ICampaignUsageRepository campaignUsageRepository;

    public CampaignUsageAppService(
        ICampaignUsageRepository campaignUsageRepository)
    {
        this.campaignUsageRepository = campaignUsageRepository;
    }

    #region GetById

    /// <summary>
    /// GetByIdAsync - Kampanya kullanım detaylarının takip edilebildiği ID üzerinden kampanya kullanım verisini okur.
    /// </summary>
    /// <param name="id">Kampanya kullanım verisinin benzersiz tanımlayıcısı (GUID)</param>
    /// <returns>Kampanya kullanım verisi (bulunamazsa null), işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public async Task<ServiceResponse<TListDto>> GetByIdAsync(Guid id)
    {
        var response = await campaignUsageRepository.GetByIdAsync(id);
        return Map(response);
    }

    #endregion

    #region ReadById

    /// <summary>
    /// ReadByIdAsync - Kampanya kullanım detaylarının takip edilebildiği ID üzerinden kampanya kullanım verisini okuma modeli üzerinden okur.
    /// </summary>
    /// <param name="id">Kampanya kullanım verisinin benzersiz tanımlayıcısı (GUID)</param>
    /// <returns>Kampanya kullanım verisi (bulunamazsa null), işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public async Task<ServiceResponse<TListDto>> ReadByIdAsync(Guid id)
    {
        var response = await campaignUsageRepository.ReadByIdAsync(id);
        return Map(response);
    }

    #endregion

    #region Add

    /// <summary>
    /// AddAsync - Yeni bir kampanya kullanım verisi ekler.
    /// </summary>
    /// <param name="dto">Eklenecek kampanya kullanım verisinin bilgilerini taşıyan DTO.</param>
    /// <param name="autoSave">İşlemin anında veri tabanına kaydedilip kaydedilmeyeceği.</param>
    /// <returns>Eklenen kampanya kullanım verisi, işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public async Task<ServiceResponse<TCreateDto>> AddAsync(TCreateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        // The dto is mapped onto a new entity, so only the fields that ModelToEntity copies reach
        // the repository.
        var response = await campaignUsageRepository.AddAsync(dto.ModelToEntity(new CampaignUsageEntity()), autoSave);
        // The result is built from the entity the repository returns, so values set during the
        // insert show up in the result. A null Data here would throw before Map is reached.
        var data = response.Data.EntityToModel(new TCreateDto());

        return Map(response, data);
    }

    /// <summary>
    /// AddManyAsync - Birden fazla kampanya kullanım verisi ekler.
    /// </summary>
    /// <param name="dtos">Eklenecek kampanya kullanım verilerini taşıyan DTO liste listesi.</param>
    /// <param name="autoSave">İşlemin anında veri tabanına kaydedilip kaydedilmeyeceği.</param>
    /// <returns>Eklenen kampanya kullanım verileri, işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public async Task<ServiceResponse<List<TCreateDto>>> AddManyAsync(IEnumerable<TCreateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        var response = await campaignUsageRepository.AddManyAsync(dtos.Select(d => d.ModelToEntity(new CampaignUsageEntity())), autoSave);
        var data = response.Data.Select(e => e.EntityToModel<TCreateDto, CampaignUsageEntity>(new TCreateDto())).ToList();

        return Map(response, data);
    }

    #endregion

    #region Update

    /// <summary>
    /// UpdateAsync - Varolan bir kampanya kullanım kaydını günceller.
    /// </summary>
    /// <param name="id">Güncellenecek kampanya kullanım verisinin ID'si.</param>
    /// <param name="dto">Güncellenecek kampanya kullanım verisinin yeni bilgilerini taşıyan DTO.</param>
    /// <param name="autoSave">İşlemin anında veri tabanına kaydedilip kaydedilmeyeceği.</param>
    /// <returns>Güncellenen kampanya kullanım verisi, işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public async Task<ServiceResponse<TUpdateDto>> UpdateAsync(Guid id, TUpdateDto dto, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dto);

        var existingResponse = await campaignUsageRepository.GetByIdAsync(id);

        // A failed or empty lookup is returned as is, so the repository's status, message and
        // details reach the caller and no update is attempted. Because Map keeps Data only when
        // the source Data is non-null, the dto is dropped here and the result carries no data.
        if (!existingResponse.IsSuccess || existingResponse.Data is null)
        {
            return Map(existingResponse, dto);
        }

        // This copies the incoming values onto the tracked entity that was just loaded, so the
        // repository updates the stored record and not a detached copy. The id argument, not any
        // id inside the dto, picks which record changes.
        dto.ModelToEntity(existingResponse.Data);

        var response = await campaignUsageRepository.UpdateAsync(id, existingResponse.Data, autoSave);

        var data = response.Data.EntityToModel(new TUpdateDto());

        return Map(response, data);
    }

    /// <summary>
    /// UpdateManyAsync - Birden fazla kampanya kullanım kaydını günceller.
    /// </summary>
    /// <param name="dtos">Güncellenecek kampanya kullanım verilerini taşıyan DTO liste listesi.</param>
    /// <param name="autoSave">İşlemin anında veri tabanına kaydedilip kaydedilmeyeceği.</param>
    /// <returns>Güncellenen kampanya kullanım veri listesi, işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public async Task<ServiceResponse<List<TUpdateDto>>> UpdateManyAsync(IEnumerable<TUpdateDto> dtos, bool autoSave = true)
    {
        ArgumentNullException.ThrowIfNull(dtos);

        // Unlike UpdateAsync, each dto is mapped onto a fresh entity and no record is loaded
        // first, so fields the dto does not carry go to the repository with their default values.
        var response = await campaignUsageRepository.UpdateManyAsync(dtos.Select(d => d.ModelToEntity(new CampaignUsageEntity())), autoSave);
        var data = response.Data.Select(e => e.EntityToModel<TUpdateDto, CampaignUsageEntity>(new TUpdateDto())).ToList();

        return Map(response, data);
    }

    #endregion

    #region Delete

    /// <summary>
    /// DeleteAsync - Belirtilen ID'ye sahip kampanya kullanım verisini kalıcı olarak siler.
    /// </summary>
    /// <param name="id">Silinecek kampanya kullanım verisinin ID'si.</param>
    /// <param name="autoSave">İşlemin anında veri tabanına kaydedilip kaydedilmeyeceği.</param>
    /// <returns>İşlemin başarılı olup olmadığı, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public Task<ServiceResponse<bool>> DeleteAsync(Guid id, bool autoSave = true)
    {
        return campaignUsageRepository.DeleteAsync(id, autoSave);
    }

    /// <summary>
    /// DeleteManyAsync - Birden fazla kampanya kullanım verisini ID'lerine göre topluca siler.
    /// </summary>
    /// <param name="ids">Silinecek kampanya kullanımlarının ID listesi.</param>
    /// <param name="autoSave">İşlemin anında veri tabanına kaydedilip kaydedilmeyeceği.</param>
    /// <returns>İşlemin başarılı olup olmadığı, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public Task<ServiceResponse<bool>> DeleteManyAsync(IEnumerable<Guid> ids, bool autoSave = true)
    {
        return campaignUsageRepository.DeleteManyAsync(ids, autoSave);
    }

    #endregion

    #region Any / FirstOrDefault

    /// <summary>
    /// AnyAsync - Belirtilen kriterlere uyan kampanya kullanımının olup olmadığını kontrol eder.
    /// </summary>
    /// <param name="predicate">Kampanya kullanımının varlığını kontrol etmek için kullanılacak filtreleme koşulu.</param>
    /// <returns>Kampanya kullanımının varlığını (true/false), işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public async Task<ServiceResponse<bool>> AnyAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        // The filter runs in memory after every record has been loaded and mapped, so the cost
        // grows with the whole table and not with the number of matches. A failed load gives a
        // failed result whose Data is null and not false.
        var response = await GetAllAsync();

        return Map(response, (List<TListDto> usages) =>
        {
            return usages.Any(predicate.Compile());
        });
    }

    /// <summary>
    /// FirstOrDefaultAsync - Belirtilen kriterlere uyan ilk kampanya kullanım verisini okur.
    /// </summary>
    /// <param name="predicate">Kampanya kullanım verisini okumak için kullanılacak filtreleme koşulu.</param>
    /// <returns>Bulunan kampanya kullanım verisi (bulunamazsa null), işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public async Task<ServiceResponse<TListDto>> FirstOrDefaultAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var response = await GetAllAsync();

        return Map(response, (List<TListDto> usages) =>
        {
            // Wrapping the list in AsQueryable lets the expression be used without compiling it,
            // but it still runs over the in-memory list. If nothing matches, Data is null while
            // IsSuccess stays true.
            return usages.AsQueryable().FirstOrDefault(predicate);
        });
    }

    /// <summary>
    /// GetAllAsync - Sistemdeki tüm kampanya kullanım verilerini listeler.
    /// </summary>
    /// <returns>Tüm kampanya kullanım verileri listesi, işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public async Task<ServiceResponse<List<TListDto>>> GetAllAsync()
    {
        var response = await campaignUsageRepository.GetAllAsync();

        // Data stays null when the repository returns no list, and Map never calls this projection
        // in that case. An empty list maps to an empty list.
        return Map(response, (List<CampaignUsageEntity> usages) =>
        {
            return usages.Select(e => e.EntityToModel(new TListDto())).ToList();
        });
    }

    #endregion

    #region Any / FirstOrDefault

    /// <summary>
    /// ReadAllAsync - Sistemdeki tüm kampanya kullanım verilerini okuma modeli üzerinden listeler.
    /// </summary>
    /// <returns>Tüm kampanya kullanım verileri listesi, işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public async Task<ServiceResponse<List<TListDto>>> ReadAllAsync()
    {
        var response = await campaignUsageRepository.ReadAllAsync();

        // This reads through the repository's read path and not the get path, but the DTO
        // projection is the same as in GetAllAsync.
        return Map(response, (List<CampaignUsageEntity> usages) =>
        {
            return usages.Select(e => e.EntityToModel(new TListDto())).ToList();
        });
    }

    /// <summary>
    /// GetListAsync - Telerik DataSourceRequest kriterlerine göre sayfalanmış ve filtrelenmiş kampanya kullanım listesini getirir.
    /// </summary>
    /// <param name="dataSourceRequest">Telerik DataSourceRequest modeli üzerinden filtreleme, sıralama ve sayfalama kriterleri.</param>
    /// <returns>Sayfalanmış kampanya kullanım verileri, işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public async Task<ServiceResponse<DataSourceResult>> GetListAsync(DataSourceRequest dataSourceRequest)
    {
        ArgumentNullException.ThrowIfNull(dataSourceRequest);

        var response = await campaignUsageRepository.GetListAsync(dataSourceRequest);

        // The status fields are copied one by one instead of going through Map, because only the
        // page items need projecting while Total must pass through unchanged.
        var dataSourceResult = new ServiceResponse<DataSourceResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null
                ? new DataSourceResult()
                {
                    Data = ((IEnumerable<CampaignUsageEntity>)response.Data.Data).Select(e => e.EntityToModel(new TListDto())).ToList(),
                    Total = response.Data.Total
                }
                : null
        };

        return dataSourceResult;
    }

    /// <summary>
    /// GetListAsync - Belirtilen lambda ifadesine göre filtrelenmiş kampanya kullanım verilerini listeler.
    /// </summary>
    /// <param name="predicate">Kampanya kullanım verilerini filtrelemek için kullanılacak lambda ifadesi.</param>
    /// <returns>Filtrelenmiş kampanya kullanım verileri listesi, işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public async Task<ServiceResponse<List<TListDto>>> GetListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var response = await GetAllAsync();

        return Map(response, (List<TListDto> usages) =>
        {
            // The predicate is applied to DTOs after mapping, so it can only use properties of
            // TListDto and cannot use entity-only fields.
            return usages.AsQueryable().Where(predicate).ToList();
        });
    }

    /// <summary>
    /// ReadListAsync - Belirtilen lambda ifadesine göre filtrelenmiş kampanya kullanım verilerini okuma modeli üzerinden listeler.
    /// </summary>
    /// <param name="predicate">Kampanya kullanım verilerini filtrelemek için kullanılacak lambda ifadesi.</param>
    /// <returns>Filtrelenmiş kampanya kullanım verileri listesi, işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public async Task<ServiceResponse<List<TListDto>>> ReadListAsync(Expression<Func<TListDto, bool>> predicate)
    {
        ArgumentNullException.ThrowIfNull(predicate);

        var response = await ReadAllAsync();

        return Map(response, (List<TListDto> usages) =>
        {
            // Same in-memory filtering as GetListAsync, but the rows come from ReadAllAsync.
            return usages.AsQueryable().Where(predicate).ToList();
        });
    }

    /// <summary>
    /// AnyAsync - Sistemdeki herhangi bir kampanya kullanımının olup olmadığını kontrol eder.
    /// </summary>
    /// <returns>Kampanya kullanımının varlığını (true/false), işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public Task<ServiceResponse<bool>> AnyAsync()
    {
        return campaignUsageRepository.AnyAsync();
    }

    /// <summary>
    /// CountAsync - Sistemdeki toplam kampanya kullanım sayısını getirir.
    /// </summary>
    /// <returns>Toplam kampanya kullanım sayısı, işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public Task<ServiceResponse<int>> CountAsync()
    {
        return campaignUsageRepository.CountAsync();
    }

    /// <summary>
    /// AnyAsync - Belirtilen filtreye uyan kampanya kullanım verisinin olup olmadığını kontrol eder.
    /// </summary>
    /// <param name="filter">Kampanya kullanım verisinin varlığını kontrol etmek için kullanılacak filtreleme ifadesi.</param>
    /// <returns>Kampanya kullanımının varlığını (true/false), işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public Task<ServiceResponse<bool>> AnyAsync(string filter)
    {
        return campaignUsageRepository.AnyAsync(filter);
    }

    /// <summary>
    /// AnyAsync - Telerik FilterDescriptor desteği ile belirtilen filtre tanımlayıcılarına uyan kampanya kullanım verisinin olup olmadığını kontrol eder.
    /// </summary>
    /// <param name="filterDescriptors">Kampanya kullanım verilerini filtrelemek için kullanılacak filtre tanımlayıcıları listesi (IFilterDescriptor).</param>
    /// <returns>Kampanya kullanımının varlığını (true/false), işlem durumu, mesaj anahtarı ve hata detayları içeren yanıt nesnesi döner.</returns>
    public Task<ServiceResponse<bool>> AnyAsync(IEnumerable<IFilterDescriptor> filterDescriptors)
    {
        return campaignUsageRepository.AnyAsync(filterDescriptors);
    }

    #endregion

    #region Helper Methods

    /// <summary>
    /// Kampanya kullanım varlık yanıtını DTO yanıt nesnesine dönüştüren metot.
    /// </summary>
    private static ServiceResponse<TListDto> Map(ServiceResponse<CampaignUsageEntity> response)
    {
        // The repository's status, message, key, details and exception are carried over unchanged.
        // Only the payload is converted, and a null entity becomes null, which is the not-found
        // result.
        var data = new ServiceResponse<TListDto>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null ? response.Data.EntityToModel(new TListDto()) : default
        };

        return data;
    }

    /// <summary>
    /// Kampanya kullanım lambda dönüşüm işlemi uygulayarak farklı tipte yanıt nesnesine dönüştüren metot.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, Func<TSource, TResult> map)
    {
        // The map function runs only when the source Data is non-null, so it never has to handle
        // null. Value-type results such as bool fall back to default, which means false.
        var data = new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null ? map(response.Data) : default
        };

        return data;
    }

    /// <summary>
    /// Kampanya kullanım varlık yanıtını doğrudan DTO ile eşleyen metot.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(ServiceResponse<TSource> response, TResult dto)
    {
        // The dto is returned only if the source Data is non-null. Otherwise the result carries
        // default, even when a dto was supplied.
        var data = new ServiceResponse<TResult>
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is not null ? dto : default
        };

        return data;
    }

    #endregion
}
