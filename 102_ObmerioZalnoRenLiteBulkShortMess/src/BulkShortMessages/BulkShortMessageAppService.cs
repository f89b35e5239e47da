/*
 * Serves bulk short-message screens by turning repository results into DTOs. Three report queries
 * read customer and overdue-installment data from the injected repository. Batch and item calls
 * use two repositories that are looked up from HostManager. Each result passes through Map, which
 * copies the response status and converts Data only when it is present. The report queries let
 * exceptions reach the caller, while the batch and item methods turn them into failure responses
 * through FromException.
 */
using Obmerio.Core.Common;
using Obmerio.Core.Data;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.Contracts.BulkShortMessages;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Entities;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.Repositories;
using Obmerio.ZalnoRen.Lite.BulkShortMessage.Domain.ReportModels;

namespace Obmerio.ZalnoRen.Lite.BulkShortMessage.Application.BulkShortMessages;

public class BulkShortMessageAppService : IBulkShortMessageAppService
{
    private readonly IBulkShortMessageRepository _bulkShortMessageRepository;

    public BulkShortMessageAppService(IBulkShortMessageRepository bulkShortMessageRepository)
    {
        _bulkShortMessageRepository = bulkShortMessageRepository;
    }

    /// <summary>
    /// Each read of this property calls HostManager.GetRequiredService again rather than using a
    /// constructor-injected field, and the same holds for ItemRepository below.
    /// </summary>
    private IBulkShortMessageBatchRepository BatchRepository
        => HostManager.GetRequiredService<IBulkShortMessageBatchRepository>();

    private IBulkShortMessageItemRepository ItemRepository
        => HostManager.GetRequiredService<IBulkShortMessageItemRepository>();

    public async Task<ServiceResponse<List<CustomerBalanceDto>>> GetCustomerBalancesAsync(
        DateTime? startDate,
        DateTime? endDate)
    {
        // There is no try/catch here or in the two report methods below, so a repository exception
        // propagates instead of becoming a failure response.
        var balances = await _bulkShortMessageRepository.GetCustomerBalancesAsync(startDate, endDate);
        return Map(balances, items => items.Select(MapToDto).ToList());
    }

    public async Task<ServiceResponse<List<OverdueInstallmentBalanceDto>>> GetOverdueInstallmentBalancesAsync(DateTime referenceDate)
    {
        var balances = await _bulkShortMessageRepository.GetOverdueInstallmentBalancesAsync(referenceDate);
        return Map(balances, items => items.Select(MapToDto).ToList());
    }

    public async Task<ServiceResponse<List<OverdueInstallmentDetailDto>>> GetOverdueInstallmentDetailsAsync(DateTime referenceDate)
    {
        var details = await _bulkShortMessageRepository.GetOverdueInstallmentDetailsAsync(referenceDate);
        return Map(details, items => items.Select(MapToDto).ToList());
    }

    public async Task<ServiceResponse<BulkShortMessageBatchDto>> SaveBatchAsync(BulkShortMessageBatchDto batch)
    {
        // The null check sits outside the try block because MapToEntity would dereference the DTO.
        // A null batch gets a plain failure message rather than an exception response.
        if (batch is null)
            return ServiceResponseBuilder.Failure<BulkShortMessageBatchDto>("Batch is required.");

        try
        {
            // Mapping happens before the add/update choice, so both paths send the same entity,
            // including any nested Items converted by the item overload of MapToEntity.
            var entity = MapToEntity(batch);

            // Guid.Empty marks a new batch. For example, Id Guid.Empty goes to AddAsync, while any
            // other Id goes to UpdateAsync with that Id as the key.
            if (batch.Id != Guid.Empty)
            {
                var updateResponse = await BatchRepository.UpdateAsync(batch.Id, entity);
                // On failure the repository response is rewrapped with null Data, so the caller
                // gets the repository's status instead of a DTO.
                if (!updateResponse.IsSuccess)
                    return ServiceResponseBuilder.FromResult<BulkShortMessageBatchDto>(updateResponse, null);

                // The entity returned by the repository replaces the mapped one, so the DTO sent
                // back reflects what the repository returned rather than what the caller
                // submitted.
                entity = updateResponse.Data!;
            }
            else
            {
                var addResponse = await BatchRepository.AddAsync(entity);
                if (!addResponse.IsSuccess)
                    return ServiceResponseBuilder.FromResult<BulkShortMessageBatchDto>(addResponse, null);

                entity = addResponse.Data!;
            }

            return ServiceResponseBuilder.Success(MapToDto(entity));
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<BulkShortMessageBatchDto>(ex);
        }
    }

    public async Task<ServiceResponse<List<BulkShortMessageBatchDto>>> GetBatchesAsync()
    {
        try
        {
            var entities = await BatchRepository.GetAllAsync();
            // Every batch is loaded and then sorted newest BatchDate first in memory. If the
            // repository returns null Data, Map skips this lambda and Data stays null.
            return Map(entities, items => items
                .OrderByDescending(x => x.BatchDate)
                .Select(x => MapToDto(x))
                .ToList());
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<List<BulkShortMessageBatchDto>>(ex);
        }
    }

    public async Task<ServiceResponse<List<BulkShortMessageItemDto>>> GetBatchItemsAsync(Guid batchId)
    {
        try
        {
            // All items are fetched and filtered by batch id in memory, so the cost grows with the
            // total item count, not with the size of one batch. An unknown batchId yields an empty
            // list.
            var items = await ItemRepository.GetAllAsync();
            return Map(items, list => list
                .Where(x => x.BulkShortMessageBatchId == batchId)
                .Select(MapToDto)
                .ToList());
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<List<BulkShortMessageItemDto>>(ex);
        }
    }

    public async Task<ServiceResponse<List<BulkShortMessageItemDto>>> GetCustomerItemsAsync(Guid customerId)
    {
        try
        {
            var items = await ItemRepository.GetAllAsync();
            // The customer's items come back with the most recent LastSendAttemptDate first.
            return Map(items, list => list
                .Where(x => x.CustomerId == customerId)
                .OrderByDescending(x => x.LastSendAttemptDate)
                .Select(MapToDto)
                .ToList());
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<List<BulkShortMessageItemDto>>(ex);
        }
    }

    public async Task<ServiceResponse<Dictionary<Guid, BulkShortMessageItemDto>>> GetLastMessagesByCustomerAsync()
    {
        try
        {
            var items = await ItemRepository.GetAllAsync();
            // Items with an empty CustomerId are dropped before grouping, so they never produce a
            // Guid.Empty key. Within each customer the latest LastSendAttemptDate wins: attempts
            // on days 3 and 7 give the day-7 item. Because OrderByDescending is stable, equal
            // dates keep the repository's order and the first of them is chosen.
            return Map(items, list => list
                .Where(x => x.CustomerId != Guid.Empty)
                .GroupBy(x => x.CustomerId)
                .ToDictionary(g => g.Key, g => MapToDto(g.OrderByDescending(x => x.LastSendAttemptDate).First())));
        }
        catch (Exception ex)
        {
            return ServiceResponseBuilder.FromException<Dictionary<Guid, BulkShortMessageItemDto>>(ex);
        }
    }

    /// <summary>
    /// A null Items list on the DTO stays null on the entity because of the null-conditional
    /// Select. The reverse mapping turns null into an empty list instead.
    /// </summary>
    private static BulkShortMessageBatchEntity MapToEntity(BulkShortMessageBatchDto dto) => new()
    {
        Id = dto.Id,
        BatchDate = dto.BatchDate,
        Channel = dto.Channel,
        MessageTemplate = dto.MessageTemplate,
        TotalCount = dto.TotalCount,
        SuccessCount = dto.SuccessCount,
        FailedCount = dto.FailedCount,
        BatchStatu = dto.BatchStatu,
        CreatedBy = dto.CreatedBy,
        Items = dto.Items?.Select(MapToEntity).ToList()
    };

    /// <summary>
    /// Fields are copied one to one. BulkShortMessageBatchId comes from the item DTO itself and is
    /// not filled in from the parent batch being mapped.
    /// </summary>
    private static BulkShortMessageItemEntity MapToEntity(BulkShortMessageItemDto dto) => new()
    {
        Id = dto.Id,
        BulkShortMessageBatchId = dto.BulkShortMessageBatchId,
        CustomerId = dto.CustomerId,
        CustomerName = dto.CustomerName,
        PhoneNumber = dto.PhoneNumber,
        PhoneNumberType = dto.PhoneNumberType,
        MessageContent = dto.MessageContent,
        LastSendAttemptDate = dto.LastSendAttemptDate,
        ItemStatu = dto.ItemStatu,
        Result = dto.Result
    };

    /// <summary>
    /// Items is never null on the result because a missing entity collection becomes an empty list,
    /// so callers can enumerate it without a null check.
    /// </summary>
    private static BulkShortMessageBatchDto MapToDto(BulkShortMessageBatchEntity entity) => new()
    {
        Id = entity.Id,
        BatchDate = entity.BatchDate,
        Channel = entity.Channel,
        MessageTemplate = entity.MessageTemplate,
        TotalCount = entity.TotalCount,
        SuccessCount = entity.SuccessCount,
        FailedCount = entity.FailedCount,
        BatchStatu = entity.BatchStatu,
        CreatedBy = entity.CreatedBy,
        Items = entity.Items?.Select(MapToDto).ToList() ?? new List<BulkShortMessageItemDto>()
    };

    private static BulkShortMessageItemDto MapToDto(BulkShortMessageItemEntity entity) => new()
    {
        Id = entity.Id,
        BulkShortMessageBatchId = entity.BulkShortMessageBatchId,
        CustomerId = entity.CustomerId,
        CustomerName = entity.CustomerName,
        PhoneNumber = entity.PhoneNumber,
        PhoneNumberType = entity.PhoneNumberType,
        MessageContent = entity.MessageContent,
        LastSendAttemptDate = entity.LastSendAttemptDate,
        ItemStatu = entity.ItemStatu,
        Result = entity.Result
    };

    /// <summary>
    /// Message, MessageKey, Details, Exception and IsSuccess are carried over unchanged. The map
    /// delegate runs only when Data is non-null, even on a failed response, so the lambdas above
    /// never receive null. Otherwise Data is left at default.
    /// </summary>
    private static ServiceResponse<TResult> Map<TSource, TResult>(
        ServiceResponse<TSource> response,
        Func<TSource, TResult> map)
        => new()
        {
            IsSuccess = response.IsSuccess,
            Message = response.Message,
            MessageKey = response.MessageKey,
            Details = response.Details,
            Exception = response.Exception,
            Data = response.Data is null ? default : map(response.Data)
        };

    /// <summary>
    /// Report rows are copied field by field, including IsSelected, so any selection flag set by
    /// the repository reaches the DTO unchanged.
    /// </summary>
    private static CustomerBalanceDto MapToDto(CustomerBalance model) => new()
    {
        Id = model.Id,
        CustomerName = model.CustomerName,
        MobilePhone = model.MobilePhone,
        PhoneNumber = model.PhoneNumber,
        PhoneNumber2 = model.PhoneNumber2,
        CustomerType = model.CustomerType,
        CustomerTypeText = model.CustomerTypeText,
        CustomerStatu = model.CustomerStatu,
        CustomerStatuText = model.CustomerStatuText,
        LastActivityDate = model.LastActivityDate,
        LastTransactionDate = model.LastTransactionDate,
        Balance = model.Balance,
        IsSelected = model.IsSelected
    };

    private static OverdueInstallmentBalanceDto MapToDto(OverdueInstallmentBalance model) => new()
    {
        Id = model.Id,
        CustomerName = model.CustomerName,
        MobilePhone = model.MobilePhone,
        PhoneNumber = model.PhoneNumber,
        PhoneNumber2 = model.PhoneNumber2,
        FaxNumber = model.FaxNumber,
        CustomerType = model.CustomerType,
        CustomerTypeText = model.CustomerTypeText,
        CustomerStatu = model.CustomerStatu,
        CustomerStatuText = model.CustomerStatuText,
        OverdueCount = model.OverdueCount,
        Balance = model.Balance,
        OldestDueDate = model.OldestDueDate,
        IsSelected = model.IsSelected
    };

    /// <summary>
    /// Unlike the two balance mappings, this row carries CustomerId as well as Id. It also carries
    /// the document, order, due-date and amount fields of a single installment.
    /// </summary>
    private static OverdueInstallmentDetailDto MapToDto(OverdueInstallmentDetail model) => new()
    {
        Id = model.Id,
        CustomerId = model.CustomerId,
        CustomerName = model.CustomerName,
        MobilePhone = model.MobilePhone,
        PhoneNumber = model.PhoneNumber,
        PhoneNumber2 = model.PhoneNumber2,
        FaxNumber = model.FaxNumber,
        CustomerType = model.CustomerType,
        CustomerTypeText = model.CustomerTypeText,
        CustomerStatu = model.CustomerStatu,
        CustomerStatuText = model.CustomerStatuText,
        DocumentNumber = model.DocumentNumber,
        OrderNumber = model.OrderNumber,
        DueDate = model.DueDate,
        Amount = model.Amount,
        PaidAmount = model.PaidAmount,
        Balance = model.Balance,
        IsSelected = model.IsSelected
    };
}
